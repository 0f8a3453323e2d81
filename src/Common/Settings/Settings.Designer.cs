namespace CityWorksTest
{
    internal partial class Settings : NorleRio.BaseAppSettings
    {
        public Settings()
        {
        }

        public Settings(string path) : base(path)
        {
        }

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        public static string DEFAULT_DATAPATH = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "NorleRio", "CityWorksTest");

        private static Settings defaultInstance = new Settings(System.IO.Path.Combine(DEFAULT_DATAPATH, System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase) + ".config"));
    }
}
