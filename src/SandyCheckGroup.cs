/// <summary>
/// Makes its child SandyCheckBoxes a single choice: when one is selected, the others are cleared.
/// </summary>
public class SandyCheckGroup : SandyComponent
{
    public void onSelected(SandyCheckBox box)
    {
        SandyCheckBox[] boxes = GetComponentsInChildren<SandyCheckBox>(true);
        for (int i = 0; i < boxes.Length; i++)
        {
            if (boxes[i] != box)
            {
                boxes[i].selected = false;
            }
        }
    }
}
