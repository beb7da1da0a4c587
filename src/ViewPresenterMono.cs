/*
 * Base for the presenters. Awake finds the T2 view on the same GameObject, stores the T component
 * as the static Instance and calls InitPanel, which subscribes Execute to the view's
 * OnSendMessage.
 */
using UnityEngine;

public class ViewPresenterMono<T, T2> : MonoBehaviour where T2 : ViewMono
{
    public static T Instance;
    public T2 ViewComponent;

    protected virtual void Awake()
    {
        ViewComponent = gameObject.GetComponent<T2>();
        Instance = GetComponent<T>();
        InitPanel();
    }

    protected virtual void Execute(ViewEvent ve, object o)
    {
    }

    protected virtual void InitPanel()
    {
        ViewComponent.OnSendMessage += Execute;
    }

    public virtual void ShowPanel()
    {
        ViewComponent.ShowPanel();
    }

    public virtual void HidePanel()
    {
        ViewComponent.HidePanel();
    }
}
