/*
 * Supplies a fixed, in-code list of interval units without using any Database; the list is built
 * synchronously and then handed back inside a Task.
 */
using System;
using Core.DL;
using Core.BL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class IntervalUnitsManager
    {

        public IntervalUnitsManager()
        {

        }
	

        /// <summary>
        /// The result order is fixed: YEARS, MONTHS, WEEKS, DAYS, HOURS, KM, MILES, seven entries
        /// in all, each pairing an ID with its display text.
        /// </summary>
        public Task<List<IntervalUnits>> GetAll()
        {
            List<IntervalUnits> retVal = new List<IntervalUnits>();

            try
            {
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "YEARS", Description = "Years" });
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "MONTHS", Description = "Months" });
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "WEEKS", Description = "Weeks" });
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "DAYS", Description = "Days" });
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "HOURS", Description = "Hours of usage" });
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "KM", Description = "Kilometerage" });
                retVal.Add(new IntervalUnits() { IntervalUnitsID = "MILES", Description = "Mileage" });

            }
            catch (Exception ex)
            {
                throw ex;
            }


            // The list is already complete here; StartNew only wraps it so callers can await it
            // like the other managers' getters.
            return Task<List<IntervalUnits>>.Factory.StartNew(() =>
            {
                return retVal;
            });
        }



    }
}
