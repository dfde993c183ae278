// Stands in for the Oracle client's parameters (System.Data.OracleClient), with only the members
// that the program calls; see OracleConnection.cs.
using System.Collections.Generic;

namespace System.Data.OracleClient
{
    public enum OracleType
    {
        Blob,
        Number
    }

    public sealed class OracleParameter
    {
        internal readonly string ParameterName;
        public object Value;
        public ParameterDirection Direction = ParameterDirection.Input;

        internal OracleParameter(string name)
        {
            ParameterName = name;
        }
    }

    public sealed class OracleParameterCollection
    {
        internal readonly List<OracleParameter> Items = new List<OracleParameter>();

        /// <summary>
        /// The type argument is ignored in this stub, unlike System.Data.OracleClient, where the
        /// new parameter keeps it as its OracleType.
        /// </summary>
        public OracleParameter Add(string name, OracleType type)
        {
            OracleParameter parameter = new OracleParameter(name);
            Items.Add(parameter);
            return parameter;
        }

        public OracleParameter AddWithValue(string name, object value)
        {
            OracleParameter parameter = Add(name, OracleType.Number);
            parameter.Value = value;
            return parameter;
        }
    }
}
