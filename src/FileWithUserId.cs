namespace FenviVan
{
    /// <summary>
    /// A file on the dock as a listing shows it. The listing's 19 character column
    /// ("yyyy-MM-dd HH:mm:ss") is kept as both the user id and the date.
    /// </summary>
    public class FileWithUserId
    {
        public string fileName { get; set; }
        public string size { get; private set; }
        public string userId { get; private set; }
        public string date { get; private set; }

        public FileWithUserId(string fileName, string size, string userId)
        {
            this.fileName = fileName;
            this.size = size;
            this.userId = userId;
            this.date = userId;
        }
    }
}
