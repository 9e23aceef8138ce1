/*
 * Drives the rear-pad and PMI properties while setting the state behind them directly in
 * InternalCalls, whose methods their internal calls are joined to. The touch list is static and
 * outlives a single test, so it is cleared before use. The PMI test instead ties a fresh import to
 * a new asset.
 */
using UnityEngine;
using UnityEngine.PSM;
using Xunit;

public class InternalCallTests
{
  [Fact]
  public void RearTouchPadReportsItsTouchesInOrder()
  {
    // Without this, touches added earlier in the same process would be counted here.
    InternalCalls.secondaryTouches.Clear();
    Assert.Empty(PSMInput.touchesSecondary);

    InternalCalls.secondaryTouches.Add(new Touch { fingerId = 5, position = new Vector2(1, 2) });
    InternalCalls.secondaryTouches.Add(new Touch { fingerId = 2, position = new Vector2(3, 4) });
    var touches = PSMInput.touchesSecondary;
    Assert.Equal(new[] { 5, 2 }, new[] { touches[0].fingerId, touches[1].fingerId });
    Assert.Equal(3, touches[1].position.x);

    // Set both ways, so the check shows a stored value rather than a fixed one.
    PSMInput.secondaryTouchIsScreenSpace = true;
    Assert.True(PSMInput.secondaryTouchIsScreenSpace);
    PSMInput.secondaryTouchIsScreenSpace = false;
    Assert.False(PSMInput.secondaryTouchIsScreenSpace);
  }

  [Fact]
  public void PMIDataReadsWhatTheImportStored()
  {
    var asset = new PMIDataAsset();
    // Fields are assigned after Import returns, and the getters fetch this same record on each
    // read, so pmi.pmiData sees them.
    var import = InternalCalls.Import(asset);
    import.tables = new[] { new PMITable { numRows = 2, numColumns = 3, m_CellContainer = new[] { new PMICell { cellWidthInCells = 2 } } } };
    import.weldings = new[] { new PMIWelding { arrowWeldingSymbol = 6 } };
    var pmi = new GameObject("Part").AddComponent<PMIData>();
    pmi.pmiData = asset;

    Assert.Same(asset, pmi.pmiData);
    var table = Assert.Single(pmi.pmiData.tables);
    Assert.Equal(3, table.numColumns);
    Assert.Equal(2, table.cells[0].cellWidthInCells);
    Assert.Equal(6, Assert.Single(pmi.pmiData.weldings).arrowWeldingSymbol);
    // dimensions was never assigned, so it is the record's default empty array, not null.
    Assert.Empty(pmi.pmiData.dimensions);
  }
}
