using UnityEngine;

/// <summary>A resource that ResManager disposes some frames after it stops being used.</summary>
public interface IlaterDispose
{
    /// <summary>Called every frame with the current frame number.</summary>
    void checkAdd(int frame);
    /// <summary>True once the item disposed itself; ResManager then drops it.</summary>
    bool checkDispose(int frame);
    /// <summary>Disposes at once if it can; true when it did.</summary>
    bool disposeNow(int frame);
}

/// <summary>A behaviour that SandyMonoBehCache keeps track of.</summary>
public interface ISandyMonoCache
{
    GameObject gameObject { get; }
}

/// <summary>A role that queues for path searches (RoleSearchPathQueue).</summary>
public interface ISandyRoleBase
{
}

/// <summary>The UI root that SandyEngConfig.getUIRoot hands out.</summary>
public interface ISandyUIRoot
{
}
