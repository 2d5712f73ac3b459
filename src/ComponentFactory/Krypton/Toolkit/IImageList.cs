/*
 * An image list that can also animate: besides size and its images it has an animation time
 * that owners advance while Animated is on, and it reports changes of both through events.
 * KryptonBaseImageList implements it; ToolTipImageAnimator drives one.
 */
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public interface IImageList
    {
        IImageCollection Images { get; }
        Size ImageSize { get; set; }

        event EventHandler AnimatedChanged;
        event EventHandler TimeChanged;

        bool Animated { get; set; }
        decimal Time { get; set; }
        bool CanAnimate { get; }
        decimal PreferedDuration { get; }
        decimal PreferedFrameRate { get; }
    }
}
