using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base class for views: a button's click is raised as an event for the presenter on the same
/// GameObject. What a screen shows beyond its own fields is kept in shown.
/// </summary>
public class ViewMono : MonoBehaviour
{
    public event Action<ViewEvent, object> OnSendMessage;
    public readonly SortedDictionary<string, string> shown = new SortedDictionary<string, string>();

    public virtual void ShowPanel()
    {
        gameObject.SetActive(true);
    }

    public virtual void HidePanel()
    {
        gameObject.SetActive(false);
    }

    /// <summary>
    /// A button's click: the event and its payload (an int, or null).
    /// </summary>
    public virtual void Send(ViewEvent ve, object o)
    {
        if (OnSendMessage != null) OnSendMessage(ve, o);
    }
}
