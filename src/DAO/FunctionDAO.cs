/*
 * Reads the functions of a list of modules.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Functions.
    /// </summary>
    public class FunctionDAO : GenericDAO<FunctionEntity, string>, IFunctionDAO
    {
        public IList<FunctionEntity> SelectAllByModuleIDList(string moduleIDList)
        {
            List<string> ids = new List<string>();
            // Input "'M1', 'M2'" yields M1 and M2, with spaces and quotes trimmed from each piece.
            foreach (string id in moduleIDList.Split(','))
                ids.Add(id.Trim().Trim('\'').Trim());
            // The cast passes the array as the single parameter @p0 instead of spreading it over
            // params.
            return Select(false, "ModuleID = ANY(@p0)", (object)ids.ToArray());
        }
    }
}
