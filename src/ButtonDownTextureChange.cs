using UnityEngine;

[RequireComponent(typeof(Button))]
[RequireComponent(typeof(GUITexture))]
public class ButtonDownTextureChange : MonoBehaviour
{
    private Button m_Button; // Reference to the button we are using
    public bool down;


    // Find the attached button component
    void OnEnable()
    {
        m_Button = GetComponent<Button>();
    }

    void Update()
    {
        // down changes only on press or release edges, so it tracks whether the named button is
        // held.
        if (CrossPlatformInput.GetButtonDown(m_Button.buttonName) && !down)
        {
            down = true;
        }


        if (CrossPlatformInput.GetButtonUp(m_Button.buttonName) && down)
        {
            down = false;
        }
    }
    
}
