/*
 * Internal enumeration of three date and time formatting choices, not exposed to COM.
 */
namespace pritaLia.Internal
{
    enum DateTimeFormat
    {
        SimpleDate,
        FullDateTime,
        ComDate
    }
}
