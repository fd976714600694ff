/*
 * Reads the procedure links of one examination type.
 */
using System.Collections.Generic;
using DAOInterfaces;
using Entities;
using Entities.PrimaryKeys;

namespace DAO
{
    /// <summary>
    /// The procedures of examination types.
    /// </summary>
    public class ExamineType_ParamActDAO : GenericDAO<ExamineType_ParamActEntity, ExamineType_ParamActPK>, IExamineType_ParamActDAO
    {
        public IList<ExamineType_ParamActEntity> SelectByExamineType(ExamineTypeEntity entity)
        {
            // Only the type's Id is used, and rows come ordered by the parts of the composite key.
            return Select(false, "ExamineTypeID = @p0", entity.Id);
        }
    }
}
