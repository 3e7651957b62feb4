/*
 * A plain data object with an id, name and date, which the business logic returns and the logging
 * handler prints property by property.
 */
using System;

namespace LoggingDemo.Models
{
    public class MyBusinessObject
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
    }
}
