/*
 * An image list that can also animate: besides size, depth and its images it has an animation
 * time that owners advance while Animated is on, and it reports changes of each through events.
 * KryptonBaseImageList implements it; ToolTipImageAnimator drives one.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public interface IImageList
    {
        IImageCollection Images { get; }
        Size ImageSize { get; set; }
        ColorDepth ColorDepth { get; set; }

        event EventHandler ImageChanged;
        event EventHandler FormatChanged;
        event EventHandler AnimatedChanged;
        event EventHandler TimeChanged;

        bool Animated { get; set; }
        decimal Time { get; set; }
        bool CanAnimate { get; }
        decimal PreferedDuration { get; }
        decimal PreferedFrameRate { get; }
    }
}
