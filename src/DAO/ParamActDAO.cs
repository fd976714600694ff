/*
 * Searches procedures by code, name and group through the generic Select, with the caller choosing
 * lazy loading.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;

namespace DAO
{
    /// <summary>
    /// Procedures.
    /// </summary>
    public class ParamActDAO : GenericDAO<ParamActEntity, int>, IParamActDAO
    {
        public IList<ParamActEntity> SearchBy_Id_Name_IdRelativeParamAct(string code, string name, int idRelativeParamAct, bool lazyState)
        {
            // Passing 0 disables the group test through "@p2 = 0"; passing 7 keeps only rows with
            // RelativeParamActID 7.
            return Select(lazyState, Contains("ParamActCode", 0) + " AND " + Contains("ParamActName", 1) + " AND (@p2 = 0 OR RelativeParamActID = @p2)", code, name, idRelativeParamAct);
        }
    }
}
