/*
 * Mirrors editable properties of the target clips that a linked MediaProjectGearComponent is
 * editing, and defines MediaTimeSlice for named time ranges. ReadProperties pulls VideoTimeBase
 * and VideoRate from the gear and marks a property ambivalent when the gear returns anything but
 * exactly one value. ApplyProperties pushes back only the unambiguous ones. ModifiedCount counts
 * changes, and LastApplyModifiedCount records it at the last read or apply, so an apply with
 * nothing new does nothing. The gear's TargetClipPropertyChanged event triggers a re-read, and
 * DisableNotifyCount keeps reads and applies from feeding back into each other.
 */
namespace melveLia.MedullaClr.MediaClr.Service
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Windows.Forms;


	public class MediaTargetPropertyServiceComponent: System.ComponentModel.Component, System.ComponentModel.ISupportInitialize
	{
		#region constructor
		public MediaTargetPropertyServiceComponent()
		{
			this.InitializeComponent();
		}

		public MediaTargetPropertyServiceComponent(System.ComponentModel.IContainer container)
		{
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			this.InitializeComponent();
		}

		private void  PrvDispose()
		{
			// Set before ProjectGear is cleared, so the setter unhooks the gear event without
			// running a final ReadProperties.
			this.Disposing		= true;
			this.ProjectGear	= null;
			this.PropertyChanged= null;
		}


		#endregion

		#region ISupportInitialize Interface

		/// <summary>
		/// False between BeginInit and EndInit. During that time, gear changes do not trigger
		/// ReadProperties and setters raise no PropertyChanged.
		/// </summary>
		private bool		Initialized	= true;

		public void  BeginInit()
		{
			this.Initialized = false;
		}


		public void  EndInit()
		{
			this.Initialized = true;
		}


		#endregion

		#region Events
		/// <summary>
		/// <para>
		/// Tritt auf, wenn sich eine zuweisungsfähige Eigenschaft ändert
		/// </para>
		/// </summary>
		/// <param name="sender">sender : MediaTargetPropertyServiceComponent</param>
		/// <param name="e">e : EventArgs</param>
		public event				System.EventHandler 		PropertyChanged;
		/// <summary>
		/// <para>
		/// Setzt das Event OnPropertyChanged
		/// </para>
		/// </summary>
		/// <param name="e">e : EventArgs</param>
		public void					OnPropertyChanged(System.EventArgs e)
		{
			if ( this.PropertyChanged != null )
				this.PropertyChanged(this, e);
		}
		#endregion

		
		#region Properties
		[Category("Linking")]
		public MediaProjectGearComponent ProjectGear
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  {	return this.mProjectGear;	}
			set 
			{
				 // Unsubscribes from the old gear before swapping, so only the current gear can
				 // trigger re-reads.
				 if ( this.mProjectGear !=  value ) 
				 {
					 if ( this.mProjectGear != null )
						this.mProjectGear.TargetClipPropertyChanged -= mProjectGear_TargetClipPropertyChanged;
					 this.mProjectGear = value;
					 if ( this.mProjectGear != null )
						this.mProjectGear.TargetClipPropertyChanged += mProjectGear_TargetClipPropertyChanged;
					 // Reads immediately so the mirrored values match the new gear; this is
					 // skipped in the designer and during disposal.
					 if ( this.Initialized && this.DisableNotifyCount == 0 && !this.DesignMode && !this.Disposing )
						this.ReadProperties();
				 }
			}		
		}

		private void mProjectGear_TargetClipPropertyChanged(object sender, EventArgs e)
		{
			// A property change on the gear's target clips refreshes both mirrored values. The
			// change is ignored while ApplyProperties holds DisableNotifyCount raised.
			if ( this.Initialized && this.DisableNotifyCount == 0 && !this.DesignMode && !this.Disposing )
				this.ReadProperties();
		}

		[Category("Values"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TargetClipTimeBaseMode VideoTimeBase
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  {	return this.mVideoTimeBase;	}
			set 
			{
				// An ambivalent property accepts even the value it already holds, because choosing
				// it resolves the ambiguity. Clearing the flag also bumps ModifiedCount, so such
				// an assignment counts as two modifications and ApplyProperties will send it.
				if ( this.mVideoTimeBase != value || this.VideoTimeBaseAmbivalently) 
				{
					this.VideoTimeBaseAmbivalently = false;
					this.ModifiedCount++;
					this.mVideoTimeBase = value;
					if ( this.Initialized && this.DisableNotifyCount == 0 )
						this.OnPropertyChanged(EventArgs.Empty);
				}
			}		
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VideoTimeBaseAmbivalently
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  {	return this.mVideoTimeBaseAmbivalently;	}
			// Only ReadProperties sets the flag, and only the public setter clears it. Each flip
			// counts as a modification.
			private set 
			{
				if ( this.mVideoTimeBaseAmbivalently != value )
				{
					this.ModifiedCount++;
					this.mVideoTimeBaseAmbivalently = value;
				}
			}
		}

		[Category("Values"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Rational VideoRate
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  {	return this.mVideoRate;	}
			set 
			{
				// Same rule as VideoTimeBase: any assignment resolves an ambivalent rate.
				if ( this.mVideoRate != value || this.VideoRateAmbivalently) 
				{
					this.VideoRateAmbivalently = false;
					this.ModifiedCount++;
					this.mVideoRate = value;
					if ( this.Initialized && this.DisableNotifyCount == 0 )
						OnPropertyChanged(EventArgs.Empty);
				}
			}		
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool VideoRateAmbivalently
		{
			[System.Diagnostics.DebuggerStepThrough]
			get  {	return this.mVideoRateAmbivalently;	}
			private set 
			{
				if ( this.mVideoRateAmbivalently != value )
				{
					this.ModifiedCount++;
					this.mVideoRateAmbivalently = value;
				}
			}
		}


		#endregion

		#region Read/Apply Properties
		public void				ReadProperties()
		{
			// Snapshot of the change counter, compared at the end to decide whether one
			// PropertyChanged is due.
			int value = this.ModifiedCount;
			try 	
			{
				// Silences each setter's own event, so the read produces at most one notification.
				this.DisableNotifyCount++;
				if ( this.ProjectGear != null )
				{
					object[]  values;

					/* VideoTimeBase */
					values = this.ProjectGear.GetEditingTargetClipPropertyValue("VideoTimeBase");
					// Any count other than one, such as two values from two clips, marks the
					// property ambivalent and keeps the previously stored value.
					this.VideoTimeBaseAmbivalently = (values.Length != 1);
					if ( !this.VideoTimeBaseAmbivalently )
						this.VideoTimeBase = (TargetClipTimeBaseMode)values[0];

					/* VideoRate */
					values = this.ProjectGear.GetEditingTargetClipPropertyValue("VideoRate");
					this.VideoRateAmbivalently = (values.Length != 1);
					if ( !this.VideoRateAmbivalently )
						this.VideoRate = (Rational)values[0];
				}
			}
			finally
			{
				this.DisableNotifyCount--;
			}
			// Values just read count as already in sync, so a following ApplyProperties sends
			// nothing until something changes.
			this.LastApplyModifiedCount = this.ModifiedCount;
			if ( value != this.ModifiedCount && this.Initialized && this.DisableNotifyCount == 0)
				this.OnPropertyChanged(EventArgs.Empty);
		}

		public void				ApplyProperties()
		{
			// Skips all work when nothing changed since the last read or apply.
			if ( this.LastApplyModifiedCount != this.ModifiedCount )
			{
				try
				{
					// If the write below makes the gear raise TargetClipPropertyChanged, the
					// handler ignores it while this count is raised.
					this.DisableNotifyCount++;
					if ( this.ProjectGear != null )
					{
						List<KeyValuePair<string, Object>> pp = new List<KeyValuePair<string, Object>>();

						// Ambivalent properties are left out, so clips with differing values keep
						// their own.
						if ( !this.VideoTimeBaseAmbivalently )
							pp.Add(new KeyValuePair<string, Object>("VideoTimeBase", this.VideoTimeBase)); 

						if ( !this.VideoRateAmbivalently )
							pp.Add(new KeyValuePair<string, Object>("VideoRate", this.VideoRate));

						if ( pp.Count > 0 )
							this.ProjectGear.SetEditingTargetClipPropertyValues(pp);
					}
				}
				finally 
				{
					this.DisableNotifyCount--;
				}
				// Marks changes as applied even with no gear linked, so pending edits are dropped
				// rather than sent later.
				this.LastApplyModifiedCount = this.ModifiedCount;
			}
		}
		#endregion

		#region Member
		/// <summary>
		/// Incremented by every value or flag change; only its difference from
		/// LastApplyModifiedCount matters.
		/// </summary>
		private int								ModifiedCount		= 0;
		private int								LastApplyModifiedCount = 0;
		private int								DisableNotifyCount	= 0;
		private bool							Disposing			= false;

		private MediaProjectGearComponent		mProjectGear		= null;

		private TargetClipTimeBaseMode			mVideoTimeBase;
		private bool							mVideoTimeBaseAmbivalently = false;
		/// <summary>
		/// Rate used until ReadProperties or a caller replaces it.
		/// </summary>
		private Rational						mVideoRate			= Rational.RateNtsc2997;
		private bool							mVideoRateAmbivalently = false;

		#endregion


		#region dispose

		/// <summary>
		/// <para>
		/// Ressourcen freigeben.
		/// </para>
		/// </summary>
		/// <param name="disposing">
		/// <para>
		/// true, um verwaltete und nicht verwaltete Ressourcen freizugeben, andernfalls false.
		/// </para>
		/// </param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				PrvDispose();

			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer-generierter Code

		/// <summary>
		/// <para>
		/// Erforderliche Methode für die Designerunterstützung - 
		/// </para>
		/// <para>
		/// der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </para>
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		private System.ComponentModel.IContainer components;

	}

	/// <summary>
	/// Named time range within a tree of slices, linked to its parent through ParentID. All setters
	/// are internal, so outside this assembly a slice can only be read.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("Text={Text}")]
	public class MediaTimeSlice
	{
		public MediaTimeSlice()
		{
		}

		public MediaTimeSlice(Guid parentID, Guid id, string text, TimeBounds sliceTimeRange, TimeBounds markTimeRange)
		{
			this.ParentID = parentID;
			this.ID = id;
			this.Text = text;
			this.SliceTimeRange = sliceTimeRange;
			this.MarkTimeRange = markTimeRange;
		}

		public TimeBounds SliceTimeRange 
		{
			get 
			{
				return this.mSliceTimeRange ;
			}
			internal set 
			{
				this.mSliceTimeRange = value;
			}
		}

		public TimeBounds MarkTimeRange 
		{
			get 
			{
				return this.mMarkTimeRange ;
			}
			internal set 
			{
				this.mMarkTimeRange = value;
			}
		}


		public Guid  ID 
		{
			get 
			{
				return this.mID ;
			}
			internal set 
			{
				this.mID = value;
			}
		}


		public Guid  ParentID 
		{
			get 
			{
				return this.mParentID ;
			}
			internal set 
			{
				this.mParentID = value;
			}
		}


		public string  Text 
		{
			get 
			{
				return this.mText ;
			}
			internal set 
			{
				this.mText = value;
			}
		}


		public bool  Expaned 
		{
			get 
			{
				return this.mExpaned ;
			}
			internal set 
			{
				this.mExpaned = value;
			}
		}


		public bool  IsFolder 
		{
			get 
			{
				// There is no separate flag: a slice counts as a folder exactly when its slice
				// range is disabled or invalid.
				return TimeBounds.IsDisabledOrInvalid(this.mSliceTimeRange);
			}
		}

		public MediaTimeSlice Clone(bool newID)
		{
			MediaTimeSlice res = null;
			res = new MediaTimeSlice();
			// A new ID makes the copy a distinct item under the same parent. The expanded flag is
			// not copied and starts false.
			res.mID = newID ? Guid.NewGuid() :this.mID;
			res.mParentID = this.mParentID;
			res.mText = this.mText;
			res.mMarkTimeRange = this.mMarkTimeRange;
			res.mSliceTimeRange = this.mSliceTimeRange;
			return res;
		}

		public MediaTimeSlice Clone()
		{
			return this.Clone(false);
		}


		public void SerializeValue(ValueSet elements)
		{
			// DeserializeValue reads back the same keys: Expaned under ID_Extended, and the two
			// ranges under ID_TimeBounds and ID_TimeBounds2.
			elements.SetBool(MediaParam.ID_Extended, this.Expaned);
			elements.SetGuid(MediaParam.ID_ItemID, this.ID);
			elements.SetGuid(MediaParam.ID_ParentID, this.ParentID);
			elements.SetString(Medulla.ValueKey_Name, this.Text);
			MedullaMedia.SetTimeBounds(elements, MediaParam.ID_TimeBounds, this.SliceTimeRange);
			MedullaMedia.SetTimeBounds(elements, MediaParam.ID_TimeBounds2, this.MarkTimeRange);
		}

		public void DeserializeValue(ValueSet elements)
		{
			this.Expaned = elements.GetBool(MediaParam.ID_Extended);
			this.Text = elements.GetString(Medulla.ValueKey_Name);
			this.ID = elements.GetGuid(MediaParam.ID_ItemID);
			this.ParentID  = elements.GetGuid(MediaParam.ID_ParentID);
			this.SliceTimeRange = MedullaMedia.GetTimeBounds(elements, MediaParam.ID_TimeBounds);
			this.MarkTimeRange = MedullaMedia.GetTimeBounds(elements, MediaParam.ID_TimeBounds2);
		}

		public void SerializeValue( MedullaSerialization writer )
		{
			// Writes into whatever element set writer currently exposes; opening the surrounding
			// entry is left to the caller.
			ValueSetObject stack  = writer.ObtainElements();
			this.SerializeValue(stack);
		}

		public void DeserializeValue( MedullaSerialization reader )
		{
			ValueSetObject stack  = reader.ObtainElements();
			this.DeserializeValue(stack);
		}

		private TimeBounds		mSliceTimeRange;
		private TimeBounds		mMarkTimeRange;
		private Guid			mID;
		private Guid			mParentID;
		private string			mText;
		private bool			mExpaned;

	}
}
