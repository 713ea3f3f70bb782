/*
 * Exercises CalculatorBridge against a temporary SQLite file, checking the folio unit sum and the
 * load, STT and SIP arithmetic with hand-worked values.
 */
#:package xunit.v3@3.2.2
#:project ../src/Bralerio.AppServices.csproj
using Bralerio.Shared.DataAccess;
using Bralerio.AppServices.MediatorBridge.VMGold.MF;
using Xunit;

public class CalculatorBridgeTests
{
    /// <summary>
    /// Static, so every test shares one database file.
    /// </summary>
    static DataLib dataLib = new DataLib("Data Source=" + Path.GetTempFileName());
    CalculatorBridge bridge = new CalculatorBridge(dataLib);

    [Fact]
    public void AvailableUnitsSumOneFolioUpToDate()
    {
        // Creates the schema and inserts the seed rows in a single call.
        dataLib.ExecuteScalar(File.ReadAllText(AppContext.GetData("EntryPointFileDirectoryPath") + "/../src/schema.sql") + "INSERT INTO MFTransaction VALUES"
            + "(1,7,'F1','2024-01-05',100),(1,7,'F1','2024-02-10',-30.5),(1,7,'F1','2024-03-01',50),(1,7,'F2','2024-01-05',40)");
        // 100 - 30.5 = 69.5, because the March row falls after endDate and the F2 row belongs to
        // another folio.
        Assert.Equal(69.5m, bridge.GetAvailableUnits(1, 7, new DateTime(2024, 2, 10), "F1"));
        // No row matches folio F9, so COALESCE yields 0.
        Assert.Equal(0m, bridge.GetAvailableUnits(1, 7, new DateTime(2024, 2, 10), "F9"));
    }

    [Fact]
    public void PurchaseBothWays()
    {
        Assert.Equal(100m, bridge.CalculatePurchaseUnits(0, 1020, 10, 2));
        Assert.Equal(1020m, bridge.CalculatePurchaseUnits(100, 0, 10, 2));
    }

    [Fact]
    public void RedemptionAfterExitLoadAndSTT()
    {
        // 100 units * 20 * 0.99 * 0.999 = 1978.02.
        Assert.Equal(1978.02m, bridge.CalculateRedemUnits(100, 0, 0.1m, 1, 20));
    }

    [Fact]
    public void SIPMaturity()
    {
        Assert.Equal(12809.33, bridge.CalculateSIPReturn(1000, 12, 12), 2);
    }
}
