using System;
using System.Data;

namespace Galnelin.WorkShop.DataSets
{
    /// <summary>The workshop's deliveries; the orders screen holds one and uses none of its tables.</summary>
    public class dsEntregas : DataSet
    {
        public dsEntregas()
        {
            DataSetName = "dsEntregas";
        }
    }
}
