/*
 * Forwards calculator requests to CalculatorBL. Each method builds a fresh CalculatorBL around the
 * DataLib given at construction, passes its arguments through unchanged and returns that object's
 * result. No calculation happens here. No state is kept between calls beyond the shared DataLib
 * reference, so the calls need no particular order.
 */
using System;
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.IBridge.VMGold.MF;
using Bralerio.AppServices.BusinessLogic.VMGold.MF;


namespace Bralerio.AppServices.MediatorBridge.VMGold.MF
{
    public class CalculatorBridge : ICalculatorBridge
    {
       /// <summary>
       /// Every CalculatorBL this bridge creates shares this DataLib. The constructor stores
       /// whatever it is given, null included, without checking it.
       /// </summary>
       private DataLib dataLibrary;
       public CalculatorBridge(DataLib dataLib)
       {
           this.dataLibrary=dataLib;
       }
        public decimal GetAvailableUnits(int membID, int fundID, DateTime endDate, string folioNo)
        {
            CalculatorBL _calculator = null;
            try
            {
                // A new CalculatorBL is built for each call, so no business-object state carries
                // over from earlier calls.
                _calculator = new CalculatorBL(dataLibrary);
                return _calculator.GetAvailableUnits(membID, fundID, endDate, folioNo);
            }
            catch
            {
                // The bare throw rethrows the exception from CalculatorBL with its original stack
                // trace, so callers see the underlying failure.
                throw;
            }
            finally
            {
                _calculator = null;
            }
        }

        public decimal CalculatePurchaseUnits(decimal unit, decimal amount, decimal nav, decimal entryLoad)
        {
            CalculatorBL _calculator = null;
            try
            {
                _calculator = new CalculatorBL(dataLibrary);
                return _calculator.CalculatePurchaseUnits(unit, amount, nav, entryLoad);
            }
            catch
            {
                throw;
            }
            finally
            {
                _calculator = null;
            }
        }

        public decimal CalculateRedemUnits(decimal unit, decimal amount, decimal STT, decimal exitload, decimal nav)
        {
            CalculatorBL _calculator = null;
            try
            {
                _calculator = new CalculatorBL(dataLibrary);
                return _calculator.CalculateRedemUnits(unit, amount, STT, exitload, nav);
            }
            catch
            {
                throw;
            }
            finally
            {
                _calculator = null;
            }
        }

        /// <summary>
        /// Unlike the other methods, this one works in double rather than decimal, so its result
        /// carries binary floating-point rounding.
        /// </summary>
        public double CalculateSIPReturn(double investmentAmount, double interestrate, double noofInstallments)
        {
            CalculatorBL _calculator = null;
            try
            {
                _calculator = new CalculatorBL(dataLibrary);
                return _calculator.CalculateSIPReturn(investmentAmount, interestrate, noofInstallments);
            }
            catch
            {
                throw;
            }
            finally
            {
                _calculator = null;
            }
        }
    }
}
