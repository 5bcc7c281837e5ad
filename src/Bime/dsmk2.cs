using System.Data;

namespace Bime
{
    /// <summary>
    /// The workplaces that AddHeyat lists: table MahaleKar (code, name_mahaleKar).
    /// </summary>
    public class dsmk2 : DataSet
    {
        public dsmk2()
        {
            DataSetName = "dsmk2";
            DataTable mahaleKar = Tables.Add("MahaleKar");
            mahaleKar.Columns.Add("code", typeof(int));
            mahaleKar.Columns.Add("name_mahaleKar", typeof(string));
        }
    }
}
