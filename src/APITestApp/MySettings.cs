/*
 * Exposes entries from the config file's appSettings section as static, typed, read-only
 * properties; each getter looks up its key on every access, and the class keeps no copy of the
 * values.
 */
using System;
using System.Configuration;

namespace APITestApp
{
    public class MySettings
    {
        /// <summary>
        /// Holds no state; every setting is static, so callers need no instance.
        /// </summary>
        public MySettings()
        {
        }

        public static string AssemblyName
        {
            get
            {
                // If the key is absent, AppSettings returns null and the ToString call throws
                // NullReferenceException, so each key read here must exist in the config.
                return ConfigurationManager.AppSettings["AssemblyName"].ToString();
            }
        }

        public static string ProjectFolder
        {
            get
            {
                return ConfigurationManager.AppSettings["ProjectFolder"].ToString();
            }
        }

        public static string APIProjectName
        {
            get
            {
                return ConfigurationManager.AppSettings["APIProjectName"].ToString();
            }
        }

        public static string MVCProjectFolder
        {
            get
            {
                return ConfigurationManager.AppSettings["MVCProjectFolder"].ToString();
            }
        }

        public static string MVCProjectName
        {
            get
            {
                return ConfigurationManager.AppSettings["MVCProjectName"].ToString();
            }
        }

        public static string MainWin_Title
        {
            get
            {
                return ConfigurationManager.AppSettings["MainWin_Title"].ToString();
            }
        }

        public static int MainWin_MinWidth
        {
            get
            {
                // Convert.ToInt32 throws FormatException for non-numeric text and
                // OverflowException for values outside the Int32 range; MainWin_MinHeight behaves
                // the same way.
                return Convert.ToInt32(ConfigurationManager.AppSettings["MainWin_MinWidth"].ToString());
            }
        }

        public static int MainWin_MinHeight
        {
            get
            {
                return Convert.ToInt32(ConfigurationManager.AppSettings["MainWin_MinHeight"].ToString());
            }
        }

        public static string BaseURI
        {
            get
            {
                // The value is returned exactly as stored, with no trimming and no trailing-slash
                // handling.
                return ConfigurationManager.AppSettings["BaseURI"].ToString();
            }
        }

        public static string ThemeName
        {
            get
            {
                return ConfigurationManager.AppSettings["ThemeName"].ToString();
            }
        }

        public static string ConfigFolder
        {
            get
            {
                return ConfigurationManager.AppSettings["ConfigFolder"].ToString();
            }
        }

        public static string MobileProjectName
        {
            get
            {
                return ConfigurationManager.AppSettings["MobileProjectName"].ToString();
            }
        }
		
		/// <summary>
		/// Uses the same pattern as the other string settings: a missing AdminLayout key throws
		/// instead of returning a default.
		/// </summary>
		public static string AdminLayout
        {
            get
            {
                return ConfigurationManager.AppSettings["AdminLayout"].ToString();
            }
        }
    }
}
