using UnityEngine;

public class ARctrl : MonoBehaviour
{
    private enum ARState
    {
        Default,
        Searching,
        Find,
    }
   
    private Vector3 rotate = new Vector3(90, 0, 0);
    // Use this for initialization
    void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    /// <summary>
    /// Always returns false.
    /// </summary>
    public bool FindSuc()
    {
        return false;
    }

    private void StateChange()
    {
       
    }

    public void ShowModel()
    {
    }
}
