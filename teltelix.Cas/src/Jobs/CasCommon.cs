/*
 * Plain data holders with public fields: procedures and functions carry a name, text and list of
 * name/type parameters, and tables carry a name, row count, size and date value.
 */
using System;

namespace teltelix.Cas.Jobs
{
    public class CasProcedure
    {
        public string Name;
        public string Text;
        public CasParameter[] Params;
    }

    public class CasFunction
    {
        public string Name;
        public string Text;
        public CasParameter[] Params;
    }

    public class CasParameter
    {
        public string Name;
        public string Type;
    }

    public class CasTable
    {
        public string Name;
        public long Rows;
        public long Size;
        public long Date;
    }
}
