// Stand-in for the Android native plugin's SA.Common.Pattern.Singleton<T>: one shared instance of T, made on
// first use. (The plug-in's version is a MonoBehaviour on a hidden object; here T is a plain class.)
namespace SA.Common.Pattern
{
    public abstract class Singleton<T> where T : class, new()
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null) instance = new T();
                return instance;
            }
        }
    }
}
