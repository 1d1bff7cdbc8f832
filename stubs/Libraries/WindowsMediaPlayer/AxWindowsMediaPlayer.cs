// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer, made by aximp from wmp.dll),
// which cannot run under Mono: Mono's AxHost throws NotImplementedException and wmp.dll does not exist on Linux.
// A plain Control that keeps the URL and the play state set through Ctlcontrols; it plays no sound.
// OcxState (the saved ActiveX state from a .resx) is accepted and ignored.
using System.ComponentModel;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly PlayerControls controls;

        public AxWindowsMediaPlayer()
        {
            controls = new PlayerControls(this);
        }

        /// <summary>Saved ActiveX state of the real control; kept only so designer code can assign it.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AxHost.State OcxState { get; set; }

        /// <summary>The media file to play.</summary>
        public string URL { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWMPControls Ctlcontrols
        {
            get { return controls; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public WMPPlayState playState { get; private set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private class PlayerControls : IWMPControls
        {
            private readonly AxWindowsMediaPlayer player;

            internal PlayerControls(AxWindowsMediaPlayer player)
            {
                this.player = player;
            }

            /// <summary>Starts "playing" the URL; with no URL there is nothing to play and the state stays as it was.</summary>
            public void play()
            {
                if (!string.IsNullOrEmpty(player.URL)) player.playState = WMPPlayState.wmppsPlaying;
            }

            public void stop()
            {
                player.playState = WMPPlayState.wmppsStopped;
            }
        }
    }
}
