/*
 * A MonoBehaviour that only holds a SpeechBubblePanel reference through the Bubble property; all
 * of its Unity message methods are empty.
 */
using UnityEngine;

public class SpeechBubbleAttach : MonoBehaviour
{
    private SpeechBubblePanel bubble;

    public SpeechBubbleAttach()
	{ }

    public SpeechBubblePanel Bubble
    {
        get { return bubble; }
        set { bubble = value; }
    }

    void Awake()
    { }

	void Update()
    { }

    void OnMouseDown()
    { }

    void OnMouseOver()
    { }

    void OnMouseExit()
    { }

    void OnMouseUp()
    { }
}
