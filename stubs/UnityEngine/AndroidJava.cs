// Stand-in for UnityEngine's AndroidJavaObject and AndroidJavaClass (the bridge to Java on Android).
// There is no Java VM here: every call answers the default of its return type.

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }

        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return default(FieldType);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
        }
    }
}
