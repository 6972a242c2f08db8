/*
 * Keeps courier drivers and order deliveries in two LiteDB collections, "CourierDriver" and
 * "OrderDelivery". Each static method opens its own LiteDatabase from getConnectionString, does
 * one operation and disposes it, so no connection or state is held between calls. Failures are
 * caught inside each method: writes report them as false and reads as null, so a null list means
 * an error, while an empty list means no matching rows. Deliveries refer to drivers only by the
 * integer DriverId; no code here checks that the driver exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using LiteDB;
using System.Configuration;
using System.Reflection;

namespace AlraTro.Services
{
    public class LiteDB
    {
        /// <summary>
        /// Called on every operation, not cached, so a change to Global.LiteDBConnectionString
        /// takes effect on the next call.
        /// </summary>
        private static string getConnectionString()
        {
            string connectionString = Global.LiteDBConnectionString;

            // Falls back to the "LiteDB" entry in the application config, with |DataDirectory|
            // replaced by the folder of the entry executable. For example,
            // "Filename=|DataDirectory|\data.db" becomes that folder plus "\data.db". If the entry
            // is missing, the lookup throws, and the caller's catch turns that into false or null.
            if (string.IsNullOrEmpty(connectionString))
            {
                string liteDbCs = ConfigurationManager.ConnectionStrings["LiteDB"].ConnectionString;
                connectionString = liteDbCs.Replace("|DataDirectory|", new FileInfo(Assembly.GetEntryAssembly().Location).Directory.ToString());
            }

            return connectionString;
        }

        public class CourierDriver
        {
            /// <summary>
            /// With the default value 0, LiteDB assigns an auto-incremented id on insert.
            /// </summary>
            [BsonId]
            public int Id { get; set; }
            public string FullName { get; set; }
            public string Mobile { get; set; }
        }

        public class OrderDelivery
        {
            [BsonId]
            public int Id { get; set; }
            public long OrderId { get; set; }
            
            public DateTime DeliverDate { get; set; }
            /// <summary>
            /// Holds the Id of a CourierDriver; Deliveries.insert requires it to be greater than
            /// zero.
            /// </summary>
            public int DriverId { get; set; }
        }

        /// <summary>
        /// Every method here uses the collection name "CourierDriver", which must stay the same
        /// across them.
        /// </summary>
        public class CourierDrivers
        {
            public static bool insert(CourierDriver CourierDriver)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<CourierDriver>("CourierDriver");
                        collection.Insert(CourierDriver);
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            public static bool update(CourierDriver CourierDriver)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<CourierDriver>("CourierDriver");
                        // The bool returned by Update is not used, so true only means no exception
                        // occurred, whether or not a document with that Id existed.
                        collection.Update(CourierDriver);
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            public static bool delete(int Id)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<CourierDriver>("CourierDriver");
                        // As with update, the result of Delete is ignored, so an Id that does not
                        // exist still returns true.
                        collection.Delete(Id);
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            public static CourierDriver get(int Id)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<CourierDriver>("CourierDriver");

                        //assign data to collection object
                        var result = collection.FindById(Id);
                        // FindById gives null when no document has this Id, so null here means
                        // either not found or an error.
                        return result;
                    }
                }
                catch
                {
                    return null;
                }
            }
            public static IEnumerable<CourierDriver> get(string FullName)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<CourierDriver>("CourierDriver");

                        //assign data to collection object
                        var result = collection.Find(x => x.FullName.Contains(FullName)).ToList();
                        return result;
                    }
                }
                catch
                {
                    return null;
                }
            }
            public static IEnumerable<CourierDriver> get()
            {
                try
                {
                    List<CourierDriver> result = new List<CourierDriver>();

                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<CourierDriver>("CourierDriver");

                        //assign data to collection object
                        result = new List<CourierDriver>(collection.FindAll());
                    }
                    return result;
                }
                catch
                {
                    return null;
                }
            }
        }

        public class Deliveries
        {
            /// <summary>
            /// Works as an upsert keyed by OrderId, not by Id. A DriverId of zero or less returns
            /// false without opening the database.
            /// </summary>
            public static bool insert(OrderDelivery OrderDelivery)
            {
                if (OrderDelivery.DriverId > 0)
                {
                    try
                    {
                        using (var db = new LiteDatabase(getConnectionString()))
                        {
                            var collection = db.GetCollection<OrderDelivery>("OrderDelivery");

                            // Two queries are made, one to check existence and one to fetch the
                            // row; nothing between them stops another writer from changing it.
                            bool exist = collection.Exists(x => x.OrderId == OrderDelivery.OrderId);
                            if (!exist)
                            {
                                collection.Insert(OrderDelivery);
                            }
                            else
                            {
                                // Reuses the stored Id so that Update replaces the existing
                                // document. It also changes the caller's object: if the stored row
                                // has Id 7 and OrderId 1001, an incoming OrderDelivery with Id 0
                                // and OrderId 1001 leaves with Id 7 and overwrites every field of
                                // that row.
                                var row = collection.FindOne(x => x.OrderId == OrderDelivery.OrderId);
                                OrderDelivery.Id = row.Id;
                                collection.Update(OrderDelivery);
                            }
                        }
                        return true;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            public static bool update(LiteDB.OrderDelivery OrderDelivery)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<OrderDelivery>("OrderDelivery");
                        // Matches by Id alone, unlike insert, so an object whose Id is 0 or
                        // unknown is not matched to an existing order.
                        collection.Update(OrderDelivery);
                    }
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            public static OrderDelivery get(int Id)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<OrderDelivery>("OrderDelivery");

                        //assign data to collection object
                        var result = collection.FindById(Id);
                        return result;
                    }
                }
                catch
                {
                    return null;
                }
            }
            public static List<OrderDelivery> get(DateTime date)
            {
                try
                {
                    List<LiteDB.OrderDelivery> DeliveryTimes = new List<OrderDelivery>();

                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<OrderDelivery>("OrderDelivery");
                        // Creates the DeliverDate index on the first call; later calls find it
                        // already there and keep it.
                        collection.EnsureIndex(x => x.DeliverDate);
                        // The half-open range [date, date + 1 day) covers one calendar day when
                        // date is midnight. A date with a time part, such as 14:00, gives a window
                        // from 14:00 to 14:00 the next day.
                        DeliveryTimes = collection.Find(x => x.DeliverDate >= date && x.DeliverDate < (date.AddDays(1))).ToList();
                    }

                    return DeliveryTimes;
                }
                catch
                {
                    return null;
                }
            }
            public static List<OrderDelivery> getTodayList()
            {
                try
                {
                    // The round trip through a short date string drops the time of day, leaving
                    // today's midnight. Both directions use the current culture, so the range in
                    // get covers exactly today.
                    DateTime date = Convert.ToDateTime(DateTime.Now.ToShortDateString());
                    return get(date);
                }
                catch
                {
                    return null;
                }
            }
            /// <summary>
            /// The int parameter is widened to long when it is compared with the stored OrderId.
            /// FindOne returns the first match or null.
            /// </summary>
            public static OrderDelivery getByOrderId(int OrderId)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<OrderDelivery>("OrderDelivery");
                        var result = collection.FindOne(x => x.OrderId == OrderId);
                        return result;
                    }
                }
                catch
                {
                    return null;
                }
            }
            public static IEnumerable<OrderDelivery> getByDriverId(int DriverId)
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<OrderDelivery>("OrderDelivery");
                        // Returns every delivery for the driver, in no set order, as a list built
                        // before the database is disposed.
                        var result = collection.Find(x => x.DriverId == DriverId).ToList();
                        return result;
                    }
                }
                catch
                {
                    return null;
                }
            }
            public static IEnumerable<OrderDelivery> get()
            {
                try
                {
                    using (var db = new LiteDatabase(getConnectionString()))
                    {
                        var collection = db.GetCollection<OrderDelivery>("OrderDelivery");

                        //assign data to collection object
                        var result = collection.FindAll().ToList();
                        return result;
                    }
                }
                catch
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Removes only the "OrderDelivery" collection and its data; drivers stay. Returns true
        /// also when the collection did not exist, thanks to the check.
        /// </summary>
        public static bool DropCollection()
        {
            try
            {
                using (var db = new LiteDatabase(getConnectionString()))
                {
                    if (db.CollectionExists("OrderDelivery"))
                    {
                        db.DropCollection("OrderDelivery");
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static void Test()
        {
        }
    }
}
