/*
 * Lets one role run at a time. add puts a role in a static first-in-first-out wait list, or makes
 * it the runner at once if none is running, and runEnd from the runner hands the turn to the
 * oldest waiting role. clear empties both.
 */
using System.Collections.Generic;

public class RoleSearchPathQueue
{
    private static ISandyRoleBase currRunRole;

    static private List<ISandyRoleBase> roles = new List<ISandyRoleBase>();
    public RoleSearchPathQueue()
    {
    }

    public static void add(ISandyRoleBase rl)
    {
        if (roles.IndexOf(rl) == -1)
        {
            roles.Add(rl);
        }

        // The new runner is taken back out of the list so it is not also left waiting.
        if (currRunRole == null)
        {
            currRunRole = rl;
            roles.Remove(rl);
        }

    }

    public static void runEnd(ISandyRoleBase rl)
    {

        if (currRunRole == rl)
        {
            currRunRole = null;
            if (roles.Count == 0)
            {
                return;
            }
            currRunRole = roles[0];
            roles.RemoveAt(0);
        }
        else
        {
            if (roles.Count == 0)
            {
                currRunRole = null;
            }
        }

    }

    public static void clear()
    {
        currRunRole = null;
        roles.Clear();
    }


}
