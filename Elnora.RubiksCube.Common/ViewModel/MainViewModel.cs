using System.ComponentModel;
using System.Windows;
using Elnora.RubiksCube.Common.Attributes;

namespace Elnora.RubiksCube.Common.ViewModel
{
    /// <summary>
    /// The attribute's argument selects validation through the validation manager for this view
    /// model.
    /// </summary>
    [ValidateByManager(true)]
    public class MainViewModel : ViewModelTop
    {
        /// <summary>
        /// Size is fitted before position because MoveIntoView reads Height and Width. Moving first
        /// would place the window using a size that may still be larger than the screen.
        /// </summary>
        public override void LoadSettings()
        {
            SizeToFit();
            MoveIntoView();
        }

        [Browsable(false)]
        public WindowState WindowState
        {
            get { return SettingsManager.GetSetting(() => WindowState); }
            set
            {
                // An unchanged state returns early, so no setting is written and no change
                // notification is raised. The double properties below always write and notify.
                if (SettingsManager.GetSetting(() => WindowState) == value)
                    return;

                SettingsManager.PutSetting(() => WindowState, value);
                OnPropertyChanged(() => WindowState);
            }
        }

        [Browsable(false)]
        public virtual double Top
        {
            get { return SettingsManager.GetDoubleSetting(() => Top); }
            set
            {
                SettingsManager.PutSetting(() => Top, value);

                OnPropertyChanged(() => Top);
            }
        }

        [Browsable(false)]
        public virtual double Left
        {
            get { return SettingsManager.GetDoubleSetting(() => Left); }
            set
            {
                SettingsManager.PutSetting(() => Left, value);
                OnPropertyChanged(() => Left);
            }
        }

        [Browsable(false)]
        public virtual double Height
        {
            get { return SettingsManager.GetDoubleSetting(() => Height); }
            set
            {
                SettingsManager.PutSetting(() => Height, value);
                OnPropertyChanged(() => Height);
            }
        }

        [Browsable(false)]
        public virtual double Width
        {
            get { return SettingsManager.GetDoubleSetting(() => Width); }
            set
            {
                SettingsManager.PutSetting(() => Width, value);

                OnPropertyChanged(() => Width);
            }
        }

        private void SizeToFit()
        {
            // Each dimension is capped at the virtual screen size independently. A window smaller
            // than the screen is left unchanged.
            if (Height > SystemParameters.VirtualScreenHeight)
                Height = SystemParameters.VirtualScreenHeight;
            if (Width > SystemParameters.VirtualScreenWidth)
                Width = SystemParameters.VirtualScreenWidth;
        }

        private void MoveIntoView()
        {
            // The virtual screen starts at VirtualScreenTop and VirtualScreenLeft, which are
            // negative when a monitor lies above or left of the primary one. The window is pulled
            // back only when its centre lies past the bottom or right edge. For example, with the
            // origin at 0, a screen height of 1080, Height 600 and Top 900, the centre is at 1200,
            // so Top becomes 480.
            if (Top + Height / 2 > SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight)
                Top = SystemParameters.VirtualScreenTop + SystemParameters.VirtualScreenHeight - Height;
            if (Left + Width / 2 > SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth)
                Left = SystemParameters.VirtualScreenLeft + SystemParameters.VirtualScreenWidth - Width;
            // The checks against the origin run last, so the top-left corner stays on screen even
            // when the earlier step pushed Top or Left past it.
            if (Top < SystemParameters.VirtualScreenTop)
                Top = SystemParameters.VirtualScreenTop;
            if (Left < SystemParameters.VirtualScreenLeft)
                Left = SystemParameters.VirtualScreenLeft;
        }
    }
}
