using System;
using System.Data;
using System.Linq;
using Xunit;
namespace Tests {
public class DebugTests {
  [Fact] public void D() {
    using (Screen s = new Screen()) {
      s.Load("ADDISON");
      Console.WriteLine("MSG: " + string.Join(" | ", s.Messages));
      Console.WriteLine("Part " + s.Trans.PartView.dataView.Count + " Cross " + s.Trans.CrossView.dataView.Count + " row " + s.Trans.CrossView.Row);
      foreach (DataRowView r in s.Trans.PartView.dataView) Console.WriteLine(" P " + r["PartNum"] + " " + r["XPartNum"] + " " + r["RowMod"]);
      s.Type(s.Customer.txtPartNum, "AD-WASH-8");
      Console.WriteLine("MSG: " + string.Join(" | ", s.Messages));
      foreach (DataRowView r in s.Trans.CrossView.dataView) Console.WriteLine(" C " + r["PartNum"] + " " + r["XPartNum"] + " " + r["RowMod"]);
    }
  }
}}
