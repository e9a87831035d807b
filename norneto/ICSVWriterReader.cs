/*
 * Contract for loading a DataTable from, and saving one to, the file named by CSVFile.
 */
namespace norneto
{
    public interface ICSVWriterReader
    {
        string CSVFile { get; set; }
        System.Data.DataTable Read();
        bool Write(System.Data.DataTable dt);
    }
}
