// Stand-in for the Windows Media Player COM type library (Interop.WMPLib: IWMPControls, WMPPlayState), which does not
// exist on Linux/Mono. Only what 1W340 uses: the play()/stop() controls and the play-state values the stand-in player sets.
namespace WMPLib
{
    public interface IWMPControls
    {
        void play();

        void stop();
    }

    public enum WMPPlayState
    {
        wmppsUndefined,
        wmppsStopped,
        wmppsPaused,
        wmppsPlaying
    }
}
