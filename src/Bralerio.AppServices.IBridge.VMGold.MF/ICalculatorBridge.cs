/*
 * Declares the same four calculator operations, with matching signatures, that CalculatorBL
 * defines.
 */
using System;

namespace Bralerio.AppServices.IBridge.VMGold.MF
{
    public interface ICalculatorBridge
    {
        /// <summary>
        /// Returns the unit balance of one folio up to and including endDate.
        /// </summary>
        decimal GetAvailableUnits(int membID, int fundID, DateTime endDate, string folioNo);
        decimal CalculatePurchaseUnits(decimal unit, decimal amount, decimal nav, decimal entryLoad);
        decimal CalculateRedemUnits(decimal unit, decimal amount, decimal STT, decimal exitload, decimal nav);
        double CalculateSIPReturn(double investmentAmount, double interestrate, double noofInstallments);
    }
}
