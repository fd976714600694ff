/*
 * Laboratory expense queries by date range, laboratory, material, expense code, patient Id or
 * patient name, and by combinations of laboratory, material and date range.
 */
using System;
using System.Collections.Generic;
using Entities;

namespace DAOInterfaces
{
    /// <summary>
    /// Laboratory expenses; every date bound is inclusive.
    /// </summary>
    public interface IExpenseLaboDAO : IGenericDAO<ExpenseLaboEntity, int>
    {
        IList<ExpenseLaboEntity> SelectAllExpenseLaboByDateTime(DateTime fromDate, DateTime toDate);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLabo(int idLabo);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByExpenseCode(string expenseCode);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByPatientID(int patientID);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByPatientName(string patientName);
        /// <summary>
        /// Takes laboratory and material Ids together, without dates.
        /// </summary>
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdLaboAndIdMaterial(int idLabo, int idMaterialLabo);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdMaterialLabo(int idMaterialLabo);
        /// <summary>
        /// Takes a laboratory Id with a date range; the next call replaces the laboratory with a
        /// material.
        /// </summary>
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeLabo(int idLabo, DateTime fromDate, DateTime toDate);
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByIdDateTimeMaterialLabo(int idMaterialLabo, DateTime fromDate, DateTime toDate);
        /// <summary>
        /// The full combination: laboratory, material and date range at once.
        /// </summary>
        IList<ExpenseLaboEntity> SelectAllExpenseLabo_ByDateTimeIdLaboIdMaterial(int idLabo, int idMaterialLabo, DateTime fromDate, DateTime toDate);
    }
}
