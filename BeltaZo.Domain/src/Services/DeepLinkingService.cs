/*
 * Extracts deep-link data and a handoff ticket from a URL query string or from values already
 * split out, and checks whether a reward ticket is still redeemable by a user. The parsed ticket
 * is kept in the HandoffTicket property, which persists across calls: a later URL without a
 * ticket, or with an empty one, leaves the earlier value in place.
 */
using System;
using System.Linq;
using System.Text;
using BeltaZo.Domain.Entities.DeepLinks;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
    public class DeepLinkingService
    {
        public string HandoffTicket { get; set; }
        /// <summary>
        /// A start or end date of DateTime.MinValue means that side is open, and RedemptionsPerUser
        /// of 0 or less means unlimited. Example: a limit of 2 with a record showing 2 redemptions
        /// fails, and no record at all passes.
        /// </summary>
        public bool CanRedeemTicket(RewardTicket ticket, User user)
        {
            // Make sure the dates are valid
            if (ticket.StartDate != DateTime.MinValue)
            {
                if (DateTime.UtcNow < ticket.StartDate)
                {
                    return false;
                }
            }

            if (ticket.EndDate != DateTime.MinValue)
            {
                if (DateTime.UtcNow > ticket.EndDate)
                {
                    return false;
                }
            }

            // See if we have enough tickets
            if (ticket.RedemptionsPerUser > 0 && user.RedeemedRewardTickets != null)
            {
                var ticketRecord = user.GetRedeemedTicketEntry(ticket.UniqueId);
                if (ticketRecord != null)
                {
                    if (ticketRecord.TimesRedeemed >= ticket.RedemptionsPerUser)
                    {
                        return false;
                    }
                }
            }

            return true;  
        }

        /// <summary>
        /// Returns null when the URL has no '?', ends with it, or has no non-empty value item.
        /// Items are matched with Contains rather than by key, and a later value item replaces an
        /// earlier result.
        /// </summary>
        public DeepLinkData ProcessDeepLink(string url)
        {
            // Find the "?" char as everything after that is the request
            int requestStart = url.IndexOf('?');
            if (requestStart < 0 || requestStart + 1 >= url.Length) return null;

            // Parse the rest of the request
            DeepLinkData ddata = null;
            var items = url.Substring(requestStart + 1).Split('&');
            for (int i = 0; i < items.Length; ++i)
            {
                if (items[i].Contains("value="))
                {
                    var sValue = items[i].Replace("value=", "");
                    if (!string.IsNullOrEmpty(sValue))
                    {
                        string base64Encoded = sValue;

                        // Convert.FromBase64String throws FormatException on malformed input; the
                        // decoded UTF-8 text is what InitDeepLinkData receives.
                        byte[] data = Convert.FromBase64String(base64Encoded);
                        string base64Decoded = Encoding.UTF8.GetString(data);

                        ddata = new DeepLinkData();
                        ddata.InitDeepLinkData(base64Decoded);
                    }
                }
                else if (items[i].Contains("handoff-ticket="))
                {
                    var hOffTicket = items[i].Replace("handoff-ticket=", "");
                    if (!string.IsNullOrEmpty(hOffTicket))
                    {
                        HandoffTicket = hOffTicket;
                    }
                }
            }

            return ddata;
        }

        /// <summary>
        /// Uses the same decoding as the URL form, but for values already pulled out of the query;
        /// an empty ticket leaves HandoffTicket unchanged.
        /// </summary>
        public DeepLinkData ProcessDeepLink(string value, string handoffticket)
        {
            DeepLinkData ddata = null;

            if (!string.IsNullOrEmpty(value))
            {
                string base64Encoded = value;
                byte[] data = Convert.FromBase64String(base64Encoded);
                string base64Decoded = Encoding.UTF8.GetString(data);

                ddata = new DeepLinkData();
                ddata.InitDeepLinkData(base64Decoded);
            }

            if (!string.IsNullOrEmpty(handoffticket))
            {
                HandoffTicket = handoffticket;
            }

            return ddata;
        }

        /// <summary>
        /// Returns null only when the URL has no query; otherwise returns HandoffTicket, which is
        /// the last non-empty ticket in the URL or, failing that, whatever was stored before.
        /// </summary>
        public string GetHandoffTicketFromDeepLink(string url)
        {
            // Find the "?" char as everything after that is the request
            int requestStart = url.IndexOf('?');
            if (requestStart < 0 || requestStart + 1 >= url.Length) return null;

            // Parse the rest of the request
            var items = url.Substring(requestStart + 1).Split('&');
            for (int i = 0; i < items.Length; ++i)
            {
                if (items[i].Contains("handoff-ticket="))
                {
                    var hOffTicket = items[i].Replace("handoff-ticket=", "");
                    if (!string.IsNullOrEmpty(hOffTicket))
                    {
                        HandoffTicket = hOffTicket;
                    }
                }
            }
            return HandoffTicket;
        }

        public void SetHandoffTicket(string handoffTicket)
        {
            HandoffTicket = handoffTicket;
        }
    }
}
