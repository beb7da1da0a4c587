/// <summary>
/// Handles the settings window opened from the menu: ShowSeting opens it and loads sound, mirror,
/// camera and control values from SetManager, and Execute writes each change back. Camera and
/// control picks are only stored here, since nothing in this class applies them to a car. The sound
/// toggle also calls PlayBGM.
/// </summary>
public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
	        case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
                SoundManager.Instance.PlayBGM();
                break;
            case ViewEvent.Mirrors:
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
                break;
            case ViewEvent.CameraChange:
                SetManager.Instance.CameraType = (int) o;
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int) o;
                break;
            default:
	            break;
        }
    }

    public override void HidePanel()
    {
       base.HidePanel();
    }

    public void ShowSeting()
    {
        ViewComponent.ShowSetWindow();
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
        // The dropdown indexes equal the stored int values, matching the payload cast in Execute.
        ViewComponent.dropCamera.value = SetManager.Instance.CameraType;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
    }
}
