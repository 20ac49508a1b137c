using UnityEngine;
using UnityEngine.EventSystems;

public class SelectOnInput : MonoBehaviour
{
    public EventSystem eventSystem;
    public GameObject selectedObject;

    private bool buttonSelected;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The first vertical press selects selectedObject once, so keyboard navigation works
        // without the mouse.
        if(Input.GetAxisRaw("Vertical")!=0 && buttonSelected==false)
        {
            eventSystem.SetSelectedGameObject(selectedObject);
            buttonSelected = true;
        }
    }

    private void OnDisable()
    {
        // Resetting on disable lets the selection happen again when the menu comes back.
        buttonSelected = false;
    }
}
