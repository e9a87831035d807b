// Stand-in for System.Data.OleDb.OleDbParameter, whose constructors Mono's System.Data does not implement
// ("OleDb is not implemented"). It carries the name and the value that the Jet stand-in binds by name.
namespace System.Data.OleDb
{
    public class OleDbParameter
    {
        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbParameter(string name, OleDbType dbType, int size)
        {
            ParameterName = name;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }
}
