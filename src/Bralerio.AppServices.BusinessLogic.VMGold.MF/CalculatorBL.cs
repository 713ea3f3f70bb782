/*
 * Converts mutual fund money to units and back using NAV and loads, and projects SIP maturity
 * value. It also sums a folio's held units through DataLib, and that sum is the only database
 * access.
 */
using System;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.VMGold.MF
{
    public class CalculatorBL
    {
       private DataLib dataLibrary;
       public CalculatorBL(DataLib dataLib)
       {
           this.dataLibrary=dataLib;
       }
        public decimal GetAvailableUnits(int membID, int fundID, DateTime endDate, string folioNo)
        {
            // Summing the signed Units column nets redemptions against purchases. COALESCE returns
            // 0 when no row matches.
            return Convert.ToDecimal(dataLibrary.ExecuteScalar("SELECT COALESCE(SUM(Units), 0) FROM MFTransaction WHERE MembID = @0 AND FundID = @1 AND TranDate <= @2 AND FolioNo = @3",
                membID, fundID, endDate, folioNo));
        }

        public decimal CalculatePurchaseUnits(decimal unit, decimal amount, decimal nav, decimal entryLoad)
        {
            decimal price = nav * (1 + entryLoad / 100);
            // A positive amount gives the units bought, e.g. 1020/(10*1.02)=100; otherwise it
            // returns unit times price.
            return amount > 0 ? amount / price : unit * price;
        }

        public decimal CalculateRedemUnits(decimal unit, decimal amount, decimal STT, decimal exitload, decimal nav)
        {
            // Exit load and STT each reduce the price, e.g. 20*0.99*0.999=19.7802.
            decimal price = nav * (1 - exitload / 100) * (1 - STT / 100);
            return amount > 0 ? amount / price : unit * price;
        }

        public double CalculateSIPReturn(double investmentAmount, double interestrate, double noofInstallments)
        {
            double monthlyRate = interestrate / 12 / 100;
            // Future value of an annuity due: 1000 at 12% over 12 installments gives 12809.33. A
            // zero rate yields NaN.
            return investmentAmount * (Math.Pow(1 + monthlyRate, noofInstallments) - 1) / monthlyRate * (1 + monthlyRate);
        }
    }
}
