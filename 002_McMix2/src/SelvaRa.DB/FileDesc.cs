namespace SelvaRa.DB
{
    // the description stored in an export file (ImExData): the database it came from and the program version
    public class FileDesc
    {
        public int Id { get; set; }
        public string FileName { get; set; }
        public string Version { get; set; }
    }
}
