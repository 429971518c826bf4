/// <summary>
/// Makes UnityEngine.Mesh usable from Lua through ToLua: Register builds a class table whose names
/// point at the static callbacks below, each receiving the raw Lua state pointer. Every callback
/// reads its receiver and arguments from the Lua stack by position, calls the matching Mesh member,
/// pushes any result and returns how many values it pushed. Overloaded methods pick a branch from
/// lua_gettop and, where argument counts collide, from TypeChecker.CheckTypes tests tried top to
/// bottom. Each callback wraps its work in try/catch and passes a caught exception to
/// toluaL_exception. Property getters and setters share one pattern that keeps the read receiver
/// for error reporting.
/// </summary>
public class UnityEngine_MeshWrap
{
    /// <summary>
    /// Registers every Mesh member this wrapper exposes on the given LuaState. The calls must run
    /// in this order: BeginClass opens the class table, the RegFunction and RegVar calls fill it,
    /// and EndClass closes it, so any registration added later has to sit between those two calls.
    /// </summary>
    public static void Register(LuaInterface.LuaState L)
    {
        // The second type makes UnityEngine.Object the base of the Lua class, so members
        // registered for Object are reached through the base rather than repeated here.
        L.BeginClass(typeof(UnityEngine.Mesh), typeof(UnityEngine.Object), null);
        // Each RegFunction binds a Lua-visible name to a static callback. The name is what Lua
        // code writes, as in mesh:Clear(), and the delegate is what runs. A name and its callback
        // are independent strings and methods, so renaming one side alone breaks the link.
        L.RegFunction("Clear", new LuaInterface.LuaCSFunction(Clear));
        L.RegFunction("SetTriangles", new LuaInterface.LuaCSFunction(SetTriangles));
        L.RegFunction("SetIndices", new LuaInterface.LuaCSFunction(SetIndices));
        L.RegFunction("ClearBlendShapes", new LuaInterface.LuaCSFunction(ClearBlendShapes));
        L.RegFunction("GetBlendShapeName", new LuaInterface.LuaCSFunction(GetBlendShapeName));
        L.RegFunction("GetBlendShapeFrameCount", new LuaInterface.LuaCSFunction(GetBlendShapeFrameCount));
        L.RegFunction("GetBlendShapeFrameWeight", new LuaInterface.LuaCSFunction(GetBlendShapeFrameWeight));
        L.RegFunction("GetBlendShapeFrameVertices", new LuaInterface.LuaCSFunction(GetBlendShapeFrameVertices));
        L.RegFunction("AddBlendShapeFrame", new LuaInterface.LuaCSFunction(AddBlendShapeFrame));
        L.RegFunction("GetNativeVertexBufferPtr", new LuaInterface.LuaCSFunction(GetNativeVertexBufferPtr));
        L.RegFunction("GetNativeIndexBufferPtr", new LuaInterface.LuaCSFunction(GetNativeIndexBufferPtr));
        L.RegFunction("RecalculateBounds", new LuaInterface.LuaCSFunction(RecalculateBounds));
        L.RegFunction("RecalculateNormals", new LuaInterface.LuaCSFunction(RecalculateNormals));
        L.RegFunction("GetTopology", new LuaInterface.LuaCSFunction(GetTopology));
        L.RegFunction("GetIndexStart", new LuaInterface.LuaCSFunction(GetIndexStart));
        L.RegFunction("GetIndexCount", new LuaInterface.LuaCSFunction(GetIndexCount));
        L.RegFunction("CombineMeshes", new LuaInterface.LuaCSFunction(CombineMeshes));
        L.RegFunction("MarkDynamic", new LuaInterface.LuaCSFunction(MarkDynamic));
        L.RegFunction("UploadMeshData", new LuaInterface.LuaCSFunction(UploadMeshData));
        L.RegFunction("GetBlendShapeIndex", new LuaInterface.LuaCSFunction(GetBlendShapeIndex));
        L.RegFunction("GetVertices", new LuaInterface.LuaCSFunction(GetVertices));
        L.RegFunction("SetVertices", new LuaInterface.LuaCSFunction(SetVertices));
        L.RegFunction("GetNormals", new LuaInterface.LuaCSFunction(GetNormals));
        L.RegFunction("SetNormals", new LuaInterface.LuaCSFunction(SetNormals));
        L.RegFunction("GetTangents", new LuaInterface.LuaCSFunction(GetTangents));
        L.RegFunction("SetTangents", new LuaInterface.LuaCSFunction(SetTangents));
        L.RegFunction("GetColors", new LuaInterface.LuaCSFunction(GetColors));
        L.RegFunction("SetColors", new LuaInterface.LuaCSFunction(SetColors));
        L.RegFunction("SetUVs", new LuaInterface.LuaCSFunction(SetUVs));
        L.RegFunction("GetUVs", new LuaInterface.LuaCSFunction(GetUVs));
        L.RegFunction("GetTriangles", new LuaInterface.LuaCSFunction(GetTriangles));
        L.RegFunction("GetIndices", new LuaInterface.LuaCSFunction(GetIndices));
        L.RegFunction("GetBindposes", new LuaInterface.LuaCSFunction(GetBindposes));
        L.RegFunction("GetBoneWeights", new LuaInterface.LuaCSFunction(GetBoneWeights));
        // Lua has no constructors, so the Mesh constructor is exposed as a plain function named
        // New and called as Mesh.New().
        L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateUnityEngine_Mesh));
        // __eq is the Lua equality metamethod, so comparisons with == between wrapped meshes go
        // through op_Equality instead of raw identity.
        L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
        // String conversion uses the shared ToLua.op_ToString rather than a Mesh-specific
        // callback.
        L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
        // RegVar takes a getter and a setter; passing null as the setter leaves isReadable,
        // blendShapeCount, vertexBufferCount and vertexCount without a write path from Lua.
        L.RegVar("isReadable", new LuaInterface.LuaCSFunction(get_isReadable), null);
        L.RegVar("blendShapeCount", new LuaInterface.LuaCSFunction(get_blendShapeCount), null);
        L.RegVar("vertexBufferCount", new LuaInterface.LuaCSFunction(get_vertexBufferCount), null);
        // Properties with both delegates, such as bounds here and the array properties below, are
        // readable and assignable, as in mesh.bounds = b.
        L.RegVar("bounds", new LuaInterface.LuaCSFunction(get_bounds), new LuaInterface.LuaCSFunction(set_bounds));
        L.RegVar("vertexCount", new LuaInterface.LuaCSFunction(get_vertexCount), null);
        L.RegVar("subMeshCount", new LuaInterface.LuaCSFunction(get_subMeshCount), new LuaInterface.LuaCSFunction(set_subMeshCount));
        L.RegVar("boneWeights", new LuaInterface.LuaCSFunction(get_boneWeights), new LuaInterface.LuaCSFunction(set_boneWeights));
        L.RegVar("bindposes", new LuaInterface.LuaCSFunction(get_bindposes), new LuaInterface.LuaCSFunction(set_bindposes));
        L.RegVar("vertices", new LuaInterface.LuaCSFunction(get_vertices), new LuaInterface.LuaCSFunction(set_vertices));
        L.RegVar("normals", new LuaInterface.LuaCSFunction(get_normals), new LuaInterface.LuaCSFunction(set_normals));
        L.RegVar("tangents", new LuaInterface.LuaCSFunction(get_tangents), new LuaInterface.LuaCSFunction(set_tangents));
        // uv to uv4 are four separate texture coordinate channels, each wired to its own getter
        // and setter pair with the same Vector2 array shape.
        L.RegVar("uv", new LuaInterface.LuaCSFunction(get_uv), new LuaInterface.LuaCSFunction(set_uv));
        L.RegVar("uv2", new LuaInterface.LuaCSFunction(get_uv2), new LuaInterface.LuaCSFunction(set_uv2));
        L.RegVar("uv3", new LuaInterface.LuaCSFunction(get_uv3), new LuaInterface.LuaCSFunction(set_uv3));
        L.RegVar("uv4", new LuaInterface.LuaCSFunction(get_uv4), new LuaInterface.LuaCSFunction(set_uv4));
        L.RegVar("colors", new LuaInterface.LuaCSFunction(get_colors), new LuaInterface.LuaCSFunction(set_colors));
        L.RegVar("colors32", new LuaInterface.LuaCSFunction(get_colors32), new LuaInterface.LuaCSFunction(set_colors32));
        L.RegVar("triangles", new LuaInterface.LuaCSFunction(get_triangles), new LuaInterface.LuaCSFunction(set_triangles));
        // Closes the class opened by BeginClass; registrations after this call would not land in
        // the Mesh table.
        L.EndClass();
    }

    /// <summary>
    /// Lua-side constructor registered as New. Only the zero-argument form exists: lua_gettop gives
    /// the number of values on the stack, so Mesh.New() yields a count of 0, builds a Mesh, and
    /// returns 1 to report one pushed result.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateUnityEngine_Mesh(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 0)
            {
                UnityEngine.Mesh obj = new UnityEngine.Mesh();
                LuaInterface.ToLua.PushSealed(L, obj);
                return 1;
            }
            else
            {
                // lua_gettop counts nil values too, so even Mesh.New(nil) has a count of 1 and
                // lands here, raising a Lua error that names the constructor.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: UnityEngine.Mesh.New");
            }
        }
        catch (System.Exception e)
        {
            // Any exception from constructing or pushing the Mesh becomes a Lua error through
            // toluaL_exception; catching here keeps a C# exception from propagating out of a
            // callback that Lua invokes natively.
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Clear with an optional flag. The receiver is argument 1, so mesh:Clear() gives a count of 1
    /// and calls the parameterless Clear, while mesh:Clear(true) gives 2 and forwards the flag.
    /// Both branches return 0 because nothing is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int Clear(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 1)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                obj.Clear();
                return 0;
            }
            else if (count == 2)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // The flag comes from luaL_checkboolean, the reader used wherever a branch was
                // chosen by count alone and no type test has looked at the value yet.
                System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
                obj.Clear(arg0);
                return 0;
            }
            else
            {
                // Counts other than 1 or 2, such as mesh:Clear(true, 1), end here with a Lua error
                // naming the method.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.Clear");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Four overloads share two counts, so the count alone cannot choose: 3 values mean (indices,
    /// submesh) and 4 add a bool, and within each count the List&lt;int&gt; form is tested before
    /// the int[] form. The first CheckTypes that succeeds wins, so reordering these branches
    /// changes which overload receives a value that passes both tests.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetTriangles(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            // CheckTypes starts at stack position 2 with one generic type per remaining argument,
            // so List<int> is matched against position 2 and int against position 3; the receiver
            // at position 1 is read separately by CheckObject.
            if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<int>, int>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaInterface.ToLua.ToObject(L, 2);
                // Once CheckTypes has accepted the branch, the submesh index is read with
                // lua_tonumber, and the explicit cast to Int32 truncates toward zero: 1.9 becomes
                // submesh 1 and -0.5 becomes 0.
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.lua_tonumber(L, 3);
                obj.SetTriangles(arg0, arg1);
                return 0;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<int[], int>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // In this branch position 2 was accepted as an int array, so ToNumberArray
                // converts it to an Int32[] instead of ToObject returning a List.
                System.Int32[] arg0 = LuaInterface.ToLua.ToNumberArray<System.Int32>(L, 2);
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.lua_tonumber(L, 3);
                obj.SetTriangles(arg0, arg1);
                return 0;
            }
            else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<int>, int, bool>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaInterface.ToLua.ToObject(L, 2);
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.lua_tonumber(L, 3);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so a number
                // such as 0 in position 4 still passes true.
                System.Boolean arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
                obj.SetTriangles(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<int[], int, bool>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32[] arg0 = LuaInterface.ToLua.ToNumberArray<System.Int32>(L, 2);
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.lua_tonumber(L, 3);
                System.Boolean arg2 = LuaInterface.LuaDLL.lua_toboolean(L, 4);
                obj.SetTriangles(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                // Reached when the count is neither 3 nor 4 or when no CheckTypes test matched,
                // for example a Lua string in position 2.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.SetTriangles");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two forms told apart by count only: (indices, topology, submesh) makes 4 values with the
    /// receiver, and adding a bool makes 5. No type test runs before choosing, so every argument is
    /// read with a Check reader or CheckObject.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetIndices(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 4)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // The index array at position 2 is converted by CheckNumberArray into a fresh
                // Int32[] for Unity.
                System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
                UnityEngine.MeshTopology arg1 = (UnityEngine.MeshTopology)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.MeshTopology));
                // The submesh index comes from luaL_checknumber, which raises a Lua error for a
                // non-number, and the Int32 cast drops any fraction: 2.7 selects submesh 2.
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                obj.SetIndices(arg0, arg1, arg2);
                return 0;
            }
            else if (count == 5)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
                UnityEngine.MeshTopology arg1 = (UnityEngine.MeshTopology)LuaInterface.ToLua.CheckObject(L, 3, typeof(UnityEngine.MeshTopology));
                System.Int32 arg2 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
                System.Boolean arg3 = LuaInterface.LuaDLL.luaL_checkboolean(L, 5);
                obj.SetIndices(arg0, arg1, arg2, arg3);
                return 0;
            }
            else
            {
                // Any count other than 4 or 5 raises a Lua error naming SetIndices.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.SetIndices");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Fixed-arity wrappers like this one call CheckArgsCount instead of branching on lua_gettop,
    /// because only one Mesh overload is exposed. The expected count 1 is the receiver alone, as in
    /// mesh:ClearBlendShapes().
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int ClearBlendShapes(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            obj.ClearBlendShapes();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes a blend shape index at position 2 and pushes the name as a Lua string, returning 1 for
    /// that single result. The index is a Lua number cast to Int32, so 0.9 selects shape 0.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBlendShapeName(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.String o = obj.GetBlendShapeName(arg0);
            LuaInterface.LuaDLL.lua_pushstring(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the number of frames stored for one blend shape with lua_pushinteger. The count check
    /// expects 2 values: the receiver and the shape index.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBlendShapeFrameCount(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32 o = obj.GetBlendShapeFrameCount(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Reads the shape index from position 2 and the frame index from position 3, in that order,
    /// then pushes the Single weight with lua_pushnumber, which widens it to a Lua double without
    /// loss.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBlendShapeFrameWeight(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 3);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            System.Single o = obj.GetBlendShapeFrameWeight(arg0, arg1);
            LuaInterface.LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Six values: receiver, shape index, frame index and three Vector3 arrays at positions 4 to 6
    /// that the Mesh call writes into. Nothing is pushed and 0 is returned, so the call has no Lua
    /// result; what Unity writes goes into the arrays built from those three arguments.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBlendShapeFrameVertices(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
            UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 5);
            UnityEngine.Vector3[] arg4 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 6);
            obj.GetBlendShapeFrameVertices(arg0, arg1, arg2, arg3, arg4);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Mirror of the reader above with a name and a weight in place of the two indices: name at
    /// position 2, weight at 3, then three Vector3 arrays at 4 to 6. The weight is cast from the
    /// Lua double to Single, so precision beyond float is dropped.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int AddBlendShapeFrame(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 6);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            System.Single arg1 = (System.Single)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
            UnityEngine.Vector3[] arg2 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 4);
            UnityEngine.Vector3[] arg3 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 5);
            UnityEngine.Vector3[] arg4 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 6);
            obj.AddBlendShapeFrame(arg0, arg1, arg2, arg3, arg4);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes a vertex buffer index and pushes the native pointer as light userdata. In Lua a light
    /// userdata is a bare pointer value that is not garbage collected and has no metatable of its
    /// own, so Lua code can only hold it and pass it back to C#.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetNativeVertexBufferPtr(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.IntPtr o = obj.GetNativeVertexBufferPtr(arg0);
            LuaInterface.LuaDLL.lua_pushlightuserdata(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same pattern as the vertex buffer version but with no index argument, so CheckArgsCount
    /// expects only the receiver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetNativeIndexBufferPtr(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.IntPtr o = obj.GetNativeIndexBufferPtr();
            LuaInterface.LuaDLL.lua_pushlightuserdata(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Receiver-only call with no result. Unity computes the bounds from the mesh's current
    /// vertices, so it belongs after any vertices assignment or SetVertices call whose result it
    /// should reflect.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RecalculateBounds(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            obj.RecalculateBounds();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Receiver-only call with no result. Unity derives normals from the current vertices and
    /// triangles, so those must already be set through the properties or setters in this wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int RecalculateNormals(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            obj.RecalculateNormals();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Pushes the MeshTopology of one submesh through ToLua.Push. The submesh index at position 2
    /// is truncated to Int32 like every other index read in this wrapper.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTopology(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            UnityEngine.MeshTopology o = obj.GetTopology(arg0);
            LuaInterface.ToLua.Push(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Unity returns the start as UInt32 and it is pushed with lua_pushnumber as a Lua double,
    /// which holds every UInt32 exactly, so a start of 3000000000, beyond Int32.MaxValue, reaches
    /// Lua unchanged.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetIndexStart(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.UInt32 o = obj.GetIndexStart(arg0);
            LuaInterface.LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same shape as GetIndexStart: the UInt32 count goes out through lua_pushnumber, so counts
    /// above Int32.MaxValue are not wrapped into negative values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetIndexCount(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            System.UInt32 o = obj.GetIndexCount(arg0);
            LuaInterface.LuaDLL.lua_pushnumber(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Three forms by count: 2 values pass only the CombineInstance array, 3 add one flag and 4 add
    /// a second. Flags are read in stack order, so the value at position 3 always feeds the first
    /// bool parameter of the chosen Unity overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int CombineMeshes(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // CheckStructArray turns the Lua value at position 2 into a CombineInstance[]; the
                // same read opens all three branches before any flags are taken.
                UnityEngine.CombineInstance[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.CombineInstance>(L, 2);
                obj.CombineMeshes(arg0);
                return 0;
            }
            else if (count == 3)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                UnityEngine.CombineInstance[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.CombineInstance>(L, 2);
                System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
                obj.CombineMeshes(arg0, arg1);
                return 0;
            }
            else if (count == 4)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                UnityEngine.CombineInstance[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.CombineInstance>(L, 2);
                System.Boolean arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
                System.Boolean arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
                obj.CombineMeshes(arg0, arg1, arg2);
                return 0;
            }
            else
            {
                // Counts of 1 or above 4, for example a call with no array, raise a Lua error
                // naming CombineMeshes.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.CombineMeshes");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Receiver-only call with no result; Unity's flag for frequently updated meshes is set on the
    /// receiver.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int MarkDynamic(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            obj.MarkDynamic();
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Requires exactly the receiver and one boolean, forwarded unchanged. Unity treats that flag
    /// as whether the mesh stops being readable after upload, which get_isReadable reports
    /// afterwards.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int UploadMeshData(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
            obj.UploadMeshData(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Reverse lookup of GetBlendShapeName: takes a name string at position 2 and pushes Unity's
    /// integer index for it. Unity returns -1 for an unknown name, and that -1 is pushed as is
    /// rather than turned into nil.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBlendShapeIndex(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.String arg0 = LuaInterface.ToLua.CheckString(L, 2);
            System.Int32 o = obj.GetBlendShapeIndex(arg0);
            LuaInterface.LuaDLL.lua_pushinteger(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The List-based getters push nothing: Lua must pass an existing C# List&lt;Vector3&gt; at
    /// position 2, which Unity fills, and 0 is returned. The cast on the CheckObject result
    /// requires that exact list type.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetVertices(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            obj.GetVertices(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Counterpart to GetVertices: Unity reads the C# List&lt;Vector3&gt; at position 2 as the new
    /// vertex positions. Nothing is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetVertices(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            obj.SetVertices(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Fills the caller's List&lt;Vector3&gt; at position 2 with the mesh normals; the list itself
    /// is the only output and no result is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetNormals(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            obj.GetNormals(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Takes normals from a C# List&lt;Vector3&gt; at position 2; it feeds the same data that the
    /// normals property setter assigns from an array.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetNormals(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Vector3> arg0 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector3>));
            obj.SetNormals(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Tangents are Vector4, so the list at position 2 must be a List&lt;Vector4&gt;, unlike the
    /// Vector3 lists used for vertices and normals.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTangents(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Vector4> arg0 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
            obj.GetTangents(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Assigns tangents from a List&lt;Vector4&gt; at position 2; a Vector3 list does not satisfy
    /// the cast.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetTangents(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Vector4> arg0 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Vector4>));
            obj.SetTangents(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Both branches have count 2, so only the element type of the list at position 2 chooses the
    /// overload: a Color32 list is tested first, then a Color list, and anything else falls through
    /// to the error.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetColors(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Color32>>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // CheckTypes has already accepted position 2, so ToObject reads it and the cast to
                // List<Color32> follows.
                System.Collections.Generic.List<UnityEngine.Color32> arg0 = (System.Collections.Generic.List<UnityEngine.Color32>)LuaInterface.ToLua.ToObject(L, 2);
                obj.GetColors(arg0);
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Color>>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Collections.Generic.List<UnityEngine.Color> arg0 = (System.Collections.Generic.List<UnityEngine.Color>)LuaInterface.ToLua.ToObject(L, 2);
                obj.GetColors(arg0);
                return 0;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.GetColors");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same two-way dispatch as GetColors: the element type of the list at position 2 decides
    /// between the Color32 and Color overloads, tested in that order.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetColors(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Color32>>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Collections.Generic.List<UnityEngine.Color32> arg0 = (System.Collections.Generic.List<UnityEngine.Color32>)LuaInterface.ToLua.ToObject(L, 2);
                obj.SetColors(arg0);
                return 0;
            }
            else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Color>>(L, 2))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Collections.Generic.List<UnityEngine.Color> arg0 = (System.Collections.Generic.List<UnityEngine.Color>)LuaInterface.ToLua.ToObject(L, 2);
                obj.SetColors(arg0);
                return 0;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.SetColors");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// The channel index sits at position 2 and the list at 3. CheckTypes is given position 3 only,
    /// trying Vector4, then Vector3, then Vector2 lists, so the list's element type picks the
    /// overload while the channel is read with luaL_checknumber in every branch.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int SetUVs(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Vector4>>(L, 3))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // The channel number is truncated to Int32, so 1.5 writes channel 1.
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Collections.Generic.List<UnityEngine.Vector4> arg1 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.ToObject(L, 3);
                obj.SetUVs(arg0, arg1);
                return 0;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 3))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Collections.Generic.List<UnityEngine.Vector3> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.ToObject(L, 3);
                obj.SetUVs(arg0, arg1);
                return 0;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Vector2>>(L, 3))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Collections.Generic.List<UnityEngine.Vector2> arg1 = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 3);
                obj.SetUVs(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.SetUVs");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Same dispatch as SetUVs but Unity fills the list at position 3 with the channel's
    /// coordinates; the list's element type, Vector4, Vector3 or Vector2 tested in that order,
    /// decides the overload.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetUVs(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Vector4>>(L, 3))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Collections.Generic.List<UnityEngine.Vector4> arg1 = (System.Collections.Generic.List<UnityEngine.Vector4>)LuaInterface.ToLua.ToObject(L, 3);
                obj.GetUVs(arg0, arg1);
                return 0;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Vector3>>(L, 3))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Collections.Generic.List<UnityEngine.Vector3> arg1 = (System.Collections.Generic.List<UnityEngine.Vector3>)LuaInterface.ToLua.ToObject(L, 3);
                obj.GetUVs(arg0, arg1);
                return 0;
            }
            else if (count == 3 && LuaInterface.TypeChecker.CheckTypes<System.Collections.Generic.List<UnityEngine.Vector2>>(L, 3))
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Collections.Generic.List<UnityEngine.Vector2> arg1 = (System.Collections.Generic.List<UnityEngine.Vector2>)LuaInterface.ToLua.ToObject(L, 3);
                obj.GetUVs(arg0, arg1);
                return 0;
            }
            else
            {
                // A count other than 3, or a position 3 value that is none of the three list
                // types, raises a Lua error naming GetUVs.
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.GetUVs");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Two shapes: with 2 values it returns a new Int32[] for the submesh and pushes it, returning
    /// 1; with 3 values the caller supplies a C# List&lt;int&gt; at position 2 to be filled, the
    /// submesh moves to position 3, and 0 is returned.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetTriangles(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Int32[] o = obj.GetTriangles(arg0);
                // The int array is pushed as one Lua value, which is why this branch returns 1
                // while the list branch returns 0.
                LuaInterface.ToLua.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                // In this branch position 2 holds the output list and position 3 the submesh
                // index, so arguments shift compared with the two-value form.
                System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Int32>));
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                obj.GetTriangles(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.GetTriangles");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Mirrors GetTriangles: 2 values return a pushed Int32[] for the submesh, 3 values fill a
    /// caller-supplied List&lt;int&gt; at position 2 with the submesh index at position 3.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetIndices(System.IntPtr L)
    {
        try
        {
            int count = LuaInterface.LuaDLL.lua_gettop(L);

            if (count == 2)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
                System.Int32[] o = obj.GetIndices(arg0);
                LuaInterface.ToLua.Push(L, o);
                return 1;
            }
            else if (count == 3)
            {
                UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
                System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Int32>));
                System.Int32 arg1 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
                obj.GetIndices(arg0, arg1);
                return 0;
            }
            else
            {
                return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Mesh.GetIndices");
            }
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Fills a C# List&lt;Matrix4x4&gt; at position 2 with the bind poses; no result is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBindposes(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.Matrix4x4> arg0 = (System.Collections.Generic.List<UnityEngine.Matrix4x4>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.Matrix4x4>));
            obj.GetBindposes(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Fills a C# List&lt;BoneWeight&gt; at position 2 with the per-vertex bone weights; no result
    /// is pushed.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int GetBoneWeights(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.Mesh));
            System.Collections.Generic.List<UnityEngine.BoneWeight> arg0 = (System.Collections.Generic.List<UnityEngine.BoneWeight>)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<UnityEngine.BoneWeight>));
            obj.GetBoneWeights(arg0);
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Backs the __eq metamethod. Both operands are read with ToObject and cast to
    /// UnityEngine.Object, so the test uses Unity's overloaded == for Object, under which a
    /// destroyed Object compares equal to null. A non-Unity operand makes the cast throw, and the
    /// catch reports it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int op_Equality(System.IntPtr L)
    {
        try
        {
            LuaInterface.ToLua.CheckArgsCount(L, 2);
            UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
            bool o = arg0 == arg1;
            LuaInterface.LuaDLL.lua_pushboolean(L, o);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e);
        }
    }

    /// <summary>
    /// Property getters share one pattern: o is declared before the try so the catch can pass it to
    /// toluaL_exception together with a message about indexing a nil value. When position 1 was
    /// nil, o stays null, the member access throws, and the catch hands over that null with the
    /// message.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_isReadable(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            bool ret = obj.isReadable;
            LuaInterface.LuaDLL.lua_pushboolean(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index isReadable on a nil value");
        }
    }

    /// <summary>
    /// Pushes the number of blend shapes as an integer; valid shape indices for GetBlendShapeName
    /// and GetBlendShapeFrameCount run from 0 up to one less than this value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_blendShapeCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            System.Int32 ret = obj.blendShapeCount;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index blendShapeCount on a nil value");
        }
    }

    /// <summary>
    /// Pushes the vertex buffer count; GetNativeVertexBufferPtr takes an index that is expected to
    /// fall below this value.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_vertexBufferCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            System.Int32 ret = obj.vertexBufferCount;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertexBufferCount on a nil value");
        }
    }

    /// <summary>
    /// Bounds is a struct, so it goes out through the generic ToLua.Push rather than a LuaDLL
    /// number pusher.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_bounds(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Bounds ret = obj.bounds;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bounds on a nil value");
        }
    }

    /// <summary>
    /// Read-only in Lua because the registration passes null as the setter; the count changes only
    /// by assigning vertices or calling SetVertices.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_vertexCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            System.Int32 ret = obj.vertexCount;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertexCount on a nil value");
        }
    }

    /// <summary>
    /// Pushes the submesh count; the index arguments of SetTriangles, GetIndices, GetTopology and
    /// the other submesh calls are expected to fall below it.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_subMeshCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            System.Int32 ret = obj.subMeshCount;
            LuaInterface.LuaDLL.lua_pushinteger(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index subMeshCount on a nil value");
        }
    }

    /// <summary>
    /// Pushes the BoneWeight array as one Lua value; its counterpart set_boneWeights reads an array
    /// back from position 2.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_boneWeights(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.BoneWeight[] ret = obj.boneWeights;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index boneWeights on a nil value");
        }
    }

    /// <summary>
    /// Pushes the Matrix4x4 bind pose array as one value, the array form of what GetBindposes
    /// writes into a list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_bindposes(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Matrix4x4[] ret = obj.bindposes;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bindposes on a nil value");
        }
    }

    /// <summary>
    /// Array form of the vertex positions, pushed as one value; GetVertices gives the same data
    /// through a caller-supplied list.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_vertices(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector3[] ret = obj.vertices;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertices on a nil value");
        }
    }

    /// <summary>
    /// Pushes the normals array; after RecalculateNormals this reflects the recomputed values.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_normals(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector3[] ret = obj.normals;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normals on a nil value");
        }
    }

    /// <summary>
    /// Pushes the tangents as a Vector4 array.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_tangents(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector4[] ret = obj.tangents;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tangents on a nil value");
        }
    }

    /// <summary>
    /// Pushes texture channel 0 as a Vector2 array; the uv2 to uv4 getters below read the other
    /// channels the same way.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_uv(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector2[] ret = obj.uv;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv on a nil value");
        }
    }

    /// <summary>
    /// Second texture coordinate channel, read with the same pattern as uv.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_uv2(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector2[] ret = obj.uv2;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv2 on a nil value");
        }
    }

    /// <summary>
    /// Third texture coordinate channel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_uv3(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector2[] ret = obj.uv3;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv3 on a nil value");
        }
    }

    /// <summary>
    /// Fourth texture coordinate channel.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_uv4(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Vector2[] ret = obj.uv4;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv4 on a nil value");
        }
    }

    /// <summary>
    /// Pushes the vertex colors as a Color array; colors32 below exposes the same colors in the
    /// byte-per-channel Color32 form.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_colors(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Color[] ret = obj.colors;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index colors on a nil value");
        }
    }

    /// <summary>
    /// Byte-per-channel counterpart of colors, pushed as a Color32 array.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_colors32(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            UnityEngine.Color32[] ret = obj.colors32;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index colors32 on a nil value");
        }
    }

    /// <summary>
    /// Pushes every index of the mesh as one Int32 array; GetTriangles with a submesh index returns
    /// a single submesh instead.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int get_triangles(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            System.Int32[] ret = obj.triangles;
            LuaInterface.ToLua.Push(L, ret);
            return 1;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index triangles on a nil value");
        }
    }

    /// <summary>
    /// Setters receive the object at position 1 and the assigned value at position 2, as in
    /// mesh.bounds = b. Nothing is pushed, so they return 0, and a nil receiver is reported through
    /// the same catch pattern as the getters.
    /// </summary>
    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_bounds(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // The Bounds value is read with ToBounds from position 2.
            UnityEngine.Bounds arg0 = LuaInterface.ToLua.ToBounds(L, 2);
            obj.bounds = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bounds on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_subMeshCount(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // The new submesh count is truncated to Int32 by the cast, so assigning 2.9 sets 2
            // submeshes.
            System.Int32 arg0 = (System.Int32)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
            obj.subMeshCount = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index subMeshCount on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_boneWeights(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // CheckStructArray turns the Lua value at position 2 into the BoneWeight[] that
            // replaces the mesh's bone weights.
            UnityEngine.BoneWeight[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.BoneWeight>(L, 2);
            obj.boneWeights = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index boneWeights on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_bindposes(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Replaces the bind poses with the Matrix4x4 array read from position 2.
            UnityEngine.Matrix4x4[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Matrix4x4>(L, 2);
            obj.bindposes = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index bindposes on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_vertices(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Replaces the vertex positions with the Vector3 array from position 2; vertexCount
            // then follows the length of this array.
            UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
            obj.vertices = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index vertices on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_normals(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Replaces the normals with the Vector3 array from position 2.
            UnityEngine.Vector3[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector3>(L, 2);
            obj.normals = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index normals on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_tangents(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Replaces the tangents; the value must convert to a Vector4 array, not Vector3.
            UnityEngine.Vector4[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector4>(L, 2);
            obj.tangents = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index tangents on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_uv(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Writes texture channel 0 from the Vector2 array at position 2; get_uv reads the same
            // channel back.
            UnityEngine.Vector2[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
            obj.uv = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_uv2(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Writes the second texture coordinate channel, the one get_uv2 reads.
            UnityEngine.Vector2[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
            obj.uv2 = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv2 on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_uv3(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Writes the third texture coordinate channel, the one get_uv3 reads.
            UnityEngine.Vector2[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
            obj.uv3 = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv3 on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_uv4(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Writes the fourth texture coordinate channel, the one get_uv4 reads.
            UnityEngine.Vector2[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Vector2>(L, 2);
            obj.uv4 = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index uv4 on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_colors(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Writes vertex colors from a Color array; colors32 reflects the same colors in byte
            // form afterwards.
            UnityEngine.Color[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color>(L, 2);
            obj.colors = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index colors on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_colors32(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // Writes vertex colors from a Color32 array, the byte-per-channel alternative to
            // set_colors.
            UnityEngine.Color32[] arg0 = LuaInterface.ToLua.CheckStructArray<UnityEngine.Color32>(L, 2);
            obj.colors32 = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index colors32 on a nil value");
        }
    }

    [LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
    static int set_triangles(System.IntPtr L)
    {
        object o = null;

        try
        {
            o = LuaInterface.ToLua.ToObject(L, 1);
            UnityEngine.Mesh obj = (UnityEngine.Mesh)o;
            // CheckNumberArray converts position 2 into the Int32[] index list assigned to
            // triangles; SetTriangles is the route for setting one submesh at a time.
            System.Int32[] arg0 = LuaInterface.ToLua.CheckNumberArray<System.Int32>(L, 2);
            obj.triangles = arg0;
            return 0;
        }
        catch (System.Exception e)
        {
            return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index triangles on a nil value");
        }
    }
}
