/*
 * Shares one lookup object that reads localized strings from the "<namespace>.resText" resources
 * embedded in the executing assembly. GetInstance records the namespace, but the ResourceManager
 * is built lazily on the first getString and then reused. A namespace passed later therefore takes
 * effect only after releaseAllResources has cleared the manager.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Globalization;
using System.Resources;

namespace stayfocused2
{
    /// <summary>
    /// ResourceManager를 Singleton 패턴으로 구현된 클래스로 확장한다. 
    /// 언어파일(*.resx)은 Language 폴더 밑으로 한곳으로 옮길 수있다.
    /// </summary>
    public class MyResourceManager
    {
        #region ① Data Member
        // Singleton 패턴으로 구현한다.ㆍ
        private static MyResourceManager _instance = null;
        // Resource Manager
        private static ResourceManager _rm = null;
        // app의 default namespace이다.
        private static string _name_space = "briririx";
        #endregion

        #region ② Singleton Pattern으로 구현된 Constructor
        /// <summary>
        /// Private, so the only instance comes from GetInstance.
        /// </summary>
        private MyResourceManager(){ }
        #endregion

        #region ③ Get Instance
        /// <summary>
        /// Overwrites the shared namespace on every call, even when the instance already exists;
        /// the same object is returned each time.
        /// </summary>
        public static MyResourceManager GetInstance(string NameSpace)
        {
            _name_space = NameSpace;
            if (_instance == null)
            {
                _instance = new MyResourceManager();
            }

            return _instance;
        }
        #endregion

        #region  ④ Get String
        public string getString(string key, CultureInfo ci)
        {
            if (_rm == null)
            {
                // Built once from whatever namespace is set at this moment; later calls reuse it
                // even if GetInstance changed _name_space since.
                _rm = new ResourceManager(_name_space +".resText", Assembly.GetExecutingAssembly());
            }

            string str = null;
            try
            {
                str = _rm.GetString(key, ci);
            }
            catch (MissingManifestResourceException)
            {
                // 만일 언어팩에 해당 CultureInfo의 resx 파일이 없는 경우라면
                // 영어로 바꾸도록 한다.
                str = _rm.GetString(key, CultureInfo.GetCultureInfo("en-US"));
            }

            return str;
        }

        // 2012/12/19
        public string getString(string key)
        {
            // Looks the key up in the calling thread's current UI culture.
            return getString(key, Thread.CurrentThread.CurrentUICulture);
        }
        #endregion

        #region ⑤ Release All Resources
        public void releaseAllResources()
        {
            if (_rm != null)
            {
                _rm.ReleaseAllResources();
                // Clearing the field makes the next getString build a new manager from the current
                // namespace.
                _rm = null;
            }
        }
        #endregion
    }
}
