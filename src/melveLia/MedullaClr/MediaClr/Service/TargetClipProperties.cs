/*
 * Describes how a clip's video and audio rates are chosen: each stream has a time-base mode plus a
 * custom rate. GetVideoRate and GetAudioRate turn a source rate into a target rate by returning it
 * unchanged, returning the custom rate, or snapping it to the nearest entry of a fixed rate table.
 * The snapping uses FindRateIndexOf or IntelliFindRateIndexOf. GetValue and SetValue expose the
 * four settings by name. AddValueCollection and ValueCollectionOf gather the distinct values of
 * several instances for each name.
 */
using System;
using System.Collections.Generic;

using melveLia;

namespace melveLia.MedullaClr.MediaClr.Service {
  public struct TargetClipProperties {
    /// <summary>
    /// Common film, PAL and NTSC frame rates, including the 1001-denominator NTSC variants.
    /// </summary>
    public static readonly Rational[] StdVideoRates =
    new Rational[] {
      Rational.From( 24000L, 1001L ),
      Rational.From( 24L, 1L ),
      Rational.From( 25L, 1L ),
      Rational.From( 30000L, 1001L ),
      Rational.From( 30L, 1L ),
      Rational.From( 48000L, 1001L ),
      Rational.From( 48L, 1L ),
      Rational.From( 50L, 1L ),
      Rational.From( 60000L, 1001L ),
      Rational.From( 60L, 1L ),
    };
    public static readonly Rational[] PalNtscVideoRates =
    new Rational[] {
      Rational.From( 25L, 1L ),
      Rational.From( 30000L, 1001L ),
    };
    /// <summary>
    /// Targets for AutoAdjust video; the list stops at 30, so higher source rates are reached only
    /// through an integer divisor in IntelliFindRateIndexOf.
    /// </summary>
    public static readonly Rational[] AutoVideoRates =
    new Rational[] {
      Rational.From(24000L, 1001L),
      Rational.From(24L, 1L),
      Rational.From(25L, 1L),
      Rational.From(30000L, 1001L),
      Rational.From(30L, 1L),
    };

    public static readonly Rational[] StdAudioRates =
    new Rational[] {
      Rational.From( 48000L, 1L ),
    };

    /// <summary>
    /// this() zero-initialises the struct so its auto-properties can be assigned here; the argument
    /// is not read.
    /// </summary>
    public TargetClipProperties(int v) : this() {
      this.VideoTimeBase = TargetClipTimeBaseMode.Original;
      this.AudioTimeBase = TargetClipTimeBaseMode.Original;
      this.VideoRate = Rational.RatePal25;
      this.AudioRate = Rational.From(48000L, 1L);
    }

    public TargetClipTimeBaseMode VideoTimeBase { get; set; }
    public TargetClipTimeBaseMode AudioTimeBase { get; set; }
    public Rational VideoRate { get; set; }
    public Rational AudioRate { get; set; }


    /// <summary>
    /// Equality compares all four settings through IsEquals.
    /// </summary>
    public static bool operator ==(TargetClipProperties a, TargetClipProperties b) {
      return TargetClipProperties.IsEquals(a, b);
    }

    public static bool operator !=(TargetClipProperties a, TargetClipProperties b) {
      return !TargetClipProperties.IsEquals(a, b);
    }

    public override string ToString() {
      return string.Format("VideoTimeBase:{0} VideoRate:{1:0.000} AudioTimeBase:{2} AudioRate:{3:0.000}", new object[] {
        VideoTimeBase.ToString(),
        VideoRate.Rate,
        AudioTimeBase.ToString(),
        AudioRate.Rate
      });
    }

    public override bool Equals(object obj) {
      if(obj == null || !(obj is TargetClipProperties)) {
        return false;
      }
      return TargetClipProperties.IsEquals(this, (TargetClipProperties)obj);
    }

    /// <summary>
    /// Every instance hashes to 0, which stays consistent with IsEquals because equal values get
    /// equal hashes.
    /// </summary>
    public override int GetHashCode() {
      return 0;
    }

    public static bool IsEquals(TargetClipProperties a, TargetClipProperties b) {
      if(a.VideoTimeBase != b.VideoTimeBase) {
        return false;
      }
      if(a.VideoRate != b.VideoRate) {
        return false;
      }
      if(a.AudioTimeBase != b.AudioTimeBase) {
        return false;
      }
      if(a.AudioRate != b.AudioRate) {
        return false;
      }
      return true;
    }


    /// <summary>
    /// Scans from the end and replaces the best match only on a strictly smaller distance, so on a
    /// tie the later array entry wins. It returns -1 for an empty array or when no distance is
    /// below maxToleranz. With PalNtscVideoRates and 24 fps the distances are 5.97 and 1, so index
    /// 0 (25) is chosen.
    /// </summary>
    public static int FindRateIndexOf(Rational[] rates, Rational value, double maxToleranz) {
      int bestIndex = -1;

      double bestDistance = maxToleranz;
      int index = rates.Length;
      while(--index >= 0) {
        double distance = Math.Abs(rates[index].Rate - value.Rate);
        if(distance < bestDistance) {
          bestIndex = index;
          bestDistance = distance;
        }
      }
      return bestIndex;
    }

    /// <summary>
    /// Like FindRateIndexOf, but a table rate also matches when the two rates differ by a
    /// near-integer factor; the distance is then measured against the source divided by that
    /// factor. For 50 fps in AutoVideoRates, 30 gives distance 20 first, then 25 has ratio 2 and
    /// scaled distance 0, so the result is index 2 (25).
    /// </summary>
    public static int IntelliFindRateIndexOf(Rational[] rates, Rational value, double maxToleranz) {
      int bestIndex = -1;

      double bestDistance = maxToleranz;

      int index = rates.Length;
      while(--index >= 0) {
        double distance = Math.Abs(rates[index].Rate - value.Rate);
        if(distance < bestDistance) {
          bestIndex = index;
          bestDistance = distance;
        }
        double ratio = value.Rate / rates[index].Rate;
        if(ratio < 1d) {
          ratio = 1d / ratio;
        }
        // The ratio is rounded to the nearest integer and accepted only within 0.0001 of it, so 50
        // against 30 (ratio 1.67) is rejected.
        int factor = (int)(ratio + 0.5d);

        if(Math.Abs(ratio - factor) < 0.0001d) {
          double scaledDistance = Math.Abs(rates[index].Rate - (value.Rate / factor));
          if(scaledDistance < bestDistance) {
            bestIndex = index;
            bestDistance = scaledDistance;
          }
        }
      }
      return bestIndex;
    }


    /// <summary>
    /// Original and Custom ignore the tables. With double.MaxValue as tolerance, any finite source
    /// rate gets a table entry; the -1 branch returns the source unchanged. Unknown modes throw
    /// NotSupportedException.
    /// </summary>
    public static Rational GetVideoRate(Rational sourceRate, Rational customRate, TargetClipTimeBaseMode mode) {
      switch(mode) {
      default:
        throw new NotSupportedException(mode.ToString());

      case TargetClipTimeBaseMode.Original:
        return sourceRate;
      case TargetClipTimeBaseMode.Custom:
        return customRate;
      case TargetClipTimeBaseMode.AutoAdjust: {
          var usedRates = AutoVideoRates;

          int index = IntelliFindRateIndexOf(usedRates, sourceRate, double.MaxValue);
          if(index < 0) {
            return sourceRate;
          }
          return usedRates[index];
        }
      case TargetClipTimeBaseMode.AutoPalNtsc: {
          var usedRates = PalNtscVideoRates;

          // AutoPalNtsc uses plain nearest distance without divisors, so 50 fps maps to 30000/1001
          // (distance 20.03) rather than 25 (distance 25).
          int index = FindRateIndexOf(usedRates, sourceRate, double.MaxValue);
          if(index < 0) {
            return sourceRate;
          }
          return usedRates[index];
        }
      }
    }

    /// <summary>
    /// AutoAdjust audio has only the 48000 entry, so for example a 44100 source maps to 48000. This
    /// switch has no AutoPalNtsc case, so that mode throws here.
    /// </summary>
    public static Rational GetAudioRate(Rational sourceRate, Rational customRate, TargetClipTimeBaseMode mode) {
      switch(mode) {
      default:
        throw new NotSupportedException(mode.ToString());

      case TargetClipTimeBaseMode.Original:
        return sourceRate;
      case TargetClipTimeBaseMode.AutoAdjust: {
          var usedRates = StdAudioRates;
          int index = IntelliFindRateIndexOf(usedRates, sourceRate, double.MaxValue);
          if(index < 0) {
            return sourceRate;
          }
          return usedRates[index];
        }
      case TargetClipTimeBaseMode.Custom:
        return customRate;
      }
    }

    public string[] GetValueNames() {
      return new string[] { "VideoRate", "AudioRate", "VideoTimeBase", "AudioTimeBase" };
    }

    /// <summary>
    /// An unknown name throws NotSupportedException and a value of the wrong type fails the cast.
    /// Since this is a struct, calling it on a copy changes only that copy.
    /// </summary>
    public void SetValue(string name, object valueObject) {
      if(name == "VideoRate") {
        this.VideoRate = ((Rational)valueObject);
        return;
      }
      if(name == "AudioRate") {
        this.AudioRate = ((Rational)valueObject);
        return;
      }
      if(name == "VideoTimeBase") {
        this.VideoTimeBase = ((TargetClipTimeBaseMode)valueObject);
        return;
      }
      if(name == "AudioTimeBase") {
        this.AudioTimeBase = ((TargetClipTimeBaseMode)valueObject);
        return;
      }
      throw new NotSupportedException(name);
    }

    public object GetValue(string name) {
      if(name == "VideoRate") {
        return this.VideoRate;
      }
      if(name == "AudioRate") {
        return this.AudioRate;
      }
      if(name == "VideoTimeBase") {
        return this.VideoTimeBase;
      }
      if(name == "AudioTimeBase") {
        return this.AudioTimeBase;
      }
      throw new NotSupportedException(name);
    }

    /// <summary>
    /// Merges one instance's values into dic, adding each name's value only if no stored value has
    /// the same ToString text. Two clips at 25 and a third at 30 leave two VideoRate entries, in
    /// first-seen order. Arrays are replaced by copies one element longer rather than resized.
    /// </summary>
    public static void AddValueCollection(Dictionary<string, object[]> dic, string[] valueNames, TargetClipProperties source) {

      int index = 0;
      int count = valueNames.Length;
      while(index < count) {
        string key = valueNames[index];
        object value = source.GetValue(key);
        object[] original;
        if(!dic.ContainsKey(key)) {
          dic.Add(key, new object[] { value });
        } else {
          string valueString = value.ToString();
          original = dic[key];
          bool found = false;
          int valueIndex = 0;
          int originalCount = original.Length;
          while(valueIndex < originalCount) {
            if(string.Equals(valueString, original[valueIndex].ToString())) {
              found = true;
              break;
            }
            valueIndex++;
          }

          if(!found) {
            object[] newArray = new object[original.Length + 1];
            global::System.Array.Copy(original, newArray, original.Length);
            newArray[original.Length] = value;
            dic[key] = newArray;
          }
        }
        index++;
      }
    }

    /// <summary>
    /// Builds a dictionary mapping each requested name to the distinct values found across values.
    /// An empty array gives an empty dictionary.
    /// </summary>
    public static Dictionary<string, object[]> ValueCollectionOf(string[] valueNames, TargetClipProperties[] values) {
      Dictionary<string, object[]> dict = new Dictionary<string, object[]>();

      TargetClipProperties[] array = values;
      for(int index = 0; index < array.Length; index++) {
        TargetClipProperties tcp = array[index];
        AddValueCollection(dict, valueNames, tcp);
      }
      return dict;
    }
  }
}
