namespace OPC_Milestone
{
    /// <summary>
    /// Keeps the path of the configuration file it is given.
    /// </summary>
    class DataCrypter
    {
        private string strPath;

        public void SetPath(string path)
        {
            strPath = path;
        }
    }
}
