/*
 * The procedure rows of examination types, under a composite key, with a lookup that takes the
 * whole examination type entity.
 */
using System.Collections.Generic;
using Entities;
using Entities.PrimaryKeys;

namespace DAOInterfaces
{
    /// <summary>
    /// The procedures of examination types.
    /// </summary>
    public interface IExamineType_ParamActDAO : IGenericDAO<ExamineType_ParamActEntity, ExamineType_ParamActPK>
    {
        IList<ExamineType_ParamActEntity> SelectByExamineType(ExamineTypeEntity entity);
    }
}
