/*
 * Wraps a CustomerCeu with decimal required, earned and remaining CEU amounts for core, speciality
 * and unique categories. Nothing here computes them.
 */
namespace Calrilio.Membership.Models
{
    public class CustomerCeuDetail
    {
        public CustomerCeu CustomerCeu { get; set; }
        public decimal CoreRequiredCeus { get; set; }
        public decimal SpecialityRequiredCeus { get; set; }
        public decimal CoreEarnedCeus { get; set; }
        public decimal SpecialityEarnedCeus { get; set; }
        public decimal TotalRemainingCeus { get; set; }
        public decimal UniqueRequired { get; set; }
        /// <summary>
        /// The explicit zero matches the decimal default, so every amount starts at zero until it
        /// is set.
        /// </summary>
        public decimal UniqueEarned { get; set; } = 0;
        public decimal UniqueRemaining { get; set; } = 0;
    }
}
