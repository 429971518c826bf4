using System.Collections.Generic;

/// <summary>
/// A group of components of which one at a time is selected.
/// </summary>
public class CompGroup
{
    private List<SandyComponent> comps = new List<SandyComponent>();

    public void add(SandyComponent comp)
    {
        comps.Add(comp);
    }

    /// <summary>
    /// Selects the component at index and deselects the others; an index outside the group
    /// deselects all.
    /// </summary>
    public void setSelectedIndex(int index)
    {
        for (int i = 0; i < comps.Count; i++)
        {
            comps[i].setSelected(i == index);
        }
    }
}
