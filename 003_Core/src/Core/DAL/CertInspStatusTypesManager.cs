/*
 * Supplies the fixed set of certification and inspection status types, built in memory without any
 * database access.
 */
using System;
using System.Collections.Generic;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class CertInspStatusTypesManager
    {
        public CertInspStatusTypesManager()
        {
        }
        /// <summary>
        /// Builds a new list of five entries on each call, in the order PASS, FAIL, UTI, UNKNOWN,
        /// NOTREQUIRED, each pairing a code with its display text. The task only returns the list
        /// already built.
        /// </summary>
        public async Task<List<CertInspStatusTypes>> GetAll()
        {
            List<CertInspStatusTypes> retVal = new List<CertInspStatusTypes>();
            try
            {
                retVal.Add(new CertInspStatusTypes() { CertStatusTypesID = "PASS", Description = "Pass" });
                retVal.Add(new CertInspStatusTypes() { CertStatusTypesID = "FAIL", Description = "Fail" });
                retVal.Add(new CertInspStatusTypes() { CertStatusTypesID = "UTI", Description = "UTI" });
                retVal.Add(new CertInspStatusTypes() { CertStatusTypesID = "UNKNOWN", Description = "Unknown" });
                retVal.Add(new CertInspStatusTypes() { CertStatusTypesID = "NOTREQUIRED", Description = "Not Required" });
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return await Task.Factory.StartNew<List<CertInspStatusTypes>>(() =>
            {
                return retVal;
            });
        }
    }
}
