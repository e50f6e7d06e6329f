/*
 * Plain test models with no behaviour: an order with a nullable shipper ID and a list of details,
 * detail rows carrying an OrderID and a double quantity, and a customer keyed by Guid that
 * references its last order.
 */
using System;
using System.Collections.Generic;

namespace TestModels
{
    public class Order
    {
        public int Id { get; set; }
        public string CustomerName { get; set; }
        public decimal Total { get; set; }
        public DateTime OrderDate { get; set; }
        public int? ShipperID { get; set; }
        public bool IsPaid { get; set; }
        public List<OrderDetail> OrderDetails { get; set; }
    }

    public class OrderDetail
    {
        public int OrderDetailID { get; set; }
        public int OrderID { get; set; }
        public string ProductName { get; set; }
        public double Quantity { get; set; }
    }

    public class Customer
    {
        public Guid CustomerID { get; set; }
        public string Name { get; set; }
        public long Points { get; set; }
        public Order LastOrder { get; set; }
    }
}
