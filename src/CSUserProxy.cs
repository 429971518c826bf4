/*
 * Holds an integer id for a table on the Lua side and forwards attribute reads, attribute writes
 * and method calls to Lua through SandyCallLuaTool. Each call passes the id, the member name, any
 * extra arguments and then the scene string. Reads go to LuaDataProxy.getTableAttri, writes to
 * setTableAttri, and calls to callTableFun or callTableFunRet. Most wrappers first check for a
 * positive id; without one they return a default such as -100, 0 or an empty string and do not
 * call Lua. setUser releases the old id before storing a new one.
 */
using UnityEngine;

public class CSUserProxy:DisposeData{
    public string scene;
    /// <summary>
    /// Id of the Lua table this proxy addresses; 0 or less means no table is held.
    /// </summary>
    protected int user;
    public int getUser(){
        return user;
    }

    /// <summary>
    /// An unchanged id returns early, so the held table is not released. Otherwise disposeUser runs
    /// while user still holds the old id, so releasePID reaches the old table. An id of 0 or less
    /// is still stored and only logged.
    /// </summary>
    public void setUser(int tb){
        if(tb==user)return ;
        disposeUser();
        user=tb;
        if(tb<=0){
            SandyDebug.LogError("user proxyid is 0");
        }
    }
    public bool checkUser(){
        if(user<=0)return false;
        return true;
    }
    /// <summary>
    /// callFun checks the id, so releasePID is only sent while an id above 0 is held. The reset to
    /// 0 means a second call sends nothing.
    /// </summary>
    public void disposeUser(){
        callFun("releasePID");
        user=0;
        
    }

    /// <summary>
    /// Unlike most getters here, this calls Lua without checking the id.
    /// </summary>
    protected bool getBool(string n){
        return SandyCallLuaTool.callLuaReBool("LuaDataProxy.getTableAttri",user,n,scene);
    }
    /// <summary>
    /// Lua returns the vector as a string, which strtoVector3 parses; there is no id check.
    /// </summary>
    protected Vector3 getVector3(string n){
        string t1=SandyCallLuaTool.callLuaReStr("LuaDataProxy.getTableAttri",user,n,scene);
        return SandyMathUtils.strtoVector3(t1);
    }
    protected string getstr(string n){
        if(!checkUser())return string.Empty;
        return SandyCallLuaTool.callLuaReStr("LuaDataProxy.getTableAttri",user,n,scene);
    }

    protected int getInt(string n){
        // Int and long results use -100 when no id is held; float results use 0 and strings use an
        // empty string.
        if(!checkUser())return -100;
        return SandyCallLuaTool.callLuaReInt("LuaDataProxy.getTableAttri",user,n,scene);
    }

    protected float getFloat(string n){
        if(!checkUser())return 0;
        return SandyCallLuaTool.callLuaReFloat("LuaDataProxy.getTableAttri",user,n,scene);
    }

    protected string callFunReStr(string n){
        if(!checkUser())return string.Empty;
        return SandyCallLuaTool.callLuaReStr("LuaDataProxy.callTableFunRet",user,n,scene);
    }
    /// <summary>
    /// Overloads with extra arguments put them between the member name and scene, in parameter
    /// order.
    /// </summary>
    protected string callFunReStr(string n,int n2){
        if(!checkUser())return string.Empty;
        return SandyCallLuaTool.callLuaReStr("LuaDataProxy.callTableFunRet",user,n,n2,scene);
    }
    protected int callFunReInt(string n){
        if(!checkUser())return -100;
        return SandyCallLuaTool.callLuaReInt("LuaDataProxy.callTableFunRet",user,n,scene);
    }
    protected long callFunReLong(string n){
        if (!checkUser()) return -100;
        return SandyCallLuaTool.callLuaReLong("LuaDataProxy.callTableFunRet", user, n, scene);
    }
    protected int callFunReInt(string n,string s){
        if(!checkUser())return -100;
        return SandyCallLuaTool.callLuaReInt("LuaDataProxy.callTableFunRet",user,n,s,scene);
    }

    protected float callFunReFloat(string n){
        if(!checkUser())return 0;
        return SandyCallLuaTool.callLuaReFloat("LuaDataProxy.callTableFunRet",user,n,scene);
    }

    protected float callFunReFloat(string n,float f){
        if(!checkUser())return 0;
        return SandyCallLuaTool.callLuaReFloat("LuaDataProxy.callTableFunRet",user,n,f,scene);
    }

    /// <summary>
    /// Calls Lua without checking the id, unlike the other callFunRe variants.
    /// </summary>
    protected bool callFunReBool(string n){
        return SandyCallLuaTool.callLuaReBool("LuaDataProxy.callTableFunRet",user,n,scene);
    }

    /// <summary>
    /// The setters do nothing without a valid id and pass the value through setTableAttri.
    /// </summary>
    protected void setstr(string n,string s){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.setTableAttri",user,n,s,scene);
    }
    protected void setfloat(string n,float s){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.setTableAttri",user,n,s,scene);
    }
    protected void setint(string n,int s){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.setTableAttri",user,n,s,scene);
    }
    protected void setbool(string n,bool s){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.setTableAttri",user,n,s,scene);
    }

    /// <summary>
    /// The callFun overloads send no return value back; extra arguments follow the function name,
    /// and scene is always last.
    /// </summary>
    protected void callFun(string s,int args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,args,scene);
    }
    
    protected void callFun(string s,string args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,args,scene);
    }

    protected void callFun(string s,bool args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,args,scene);
    }

    protected void callFun(string s,float args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,args,scene);
    }

    protected void callFun(string s,int n,bool args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,n,args,scene);
    }


    protected void callFun(string s,string n,bool args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,n,args,scene);
    }
    
    protected void callFun(string s,string n,string args){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,n,args,scene);
    }
    protected void callFun(string s,string n,string args,string args2){
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,n,args,args2,scene);
    }

    protected void callFun(string s)
        {
        if(!checkUser())return ;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun",user,s,scene);
        }

    protected void callFun(string s,int n,string sign)
    {
        if (!checkUser()) return;
        SandyCallLuaTool.callLua("LuaDataProxy.callTableFun", user, s, n, sign, scene);
    }
}
