/// <summary>
/// A container whose direct children carry SandyComponents, one of which is selected.
/// </summary>
public class SandyContainerComponent : SandyComponent
{
    private int _selectedIndex = -1;

    public int selectedIndex
    {
        get { return _selectedIndex; }
        set
        {
            _selectedIndex = value;
            getAllChildToCompGroup().setSelectedIndex(value);
        }
    }

    /// <summary>
    /// The SandyComponents of the direct children, in child order.
    /// </summary>
    public CompGroup getAllChildToCompGroup()
    {
        CompGroup group = new CompGroup();
        for (int i = 0; i < transform.childCount; i++)
        {
            SandyComponent comp = transform.GetChild(i).GetComponent<SandyComponent>();
            if (comp != null)
            {
                group.add(comp);
            }
        }
        return group;
    }
}
