/*
 * Describes a category product pricing that conflicts: its id, name, start and end dates, and the
 * pricing type that conflicts; keys are the C# names.
 */
using System;
using Velbetro.Shop.Mall.ExchangeData.Enums;

namespace Velbetro.Shop.Mall.ExchangeData.Models.Results
{
    public class CategoryProductPricingConflictResult
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public ECategoryProductPricingType ConflictType { get; set; }
    }
}
