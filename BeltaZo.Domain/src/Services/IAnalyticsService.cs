using System.Collections.Generic;
using Trigger = CalvaDex.Shared.Infrastructure.Entities.Analytics.AnalyticsTriggers.Trigger;
using BeltaZo.Domain.Entities.Enums;
using BeltaZo.Domain.Entities.GameplayData;
using BeltaZo.Domain.Entities.UserData;

namespace BeltaZo.Domain.Services
{
    public interface IAnalyticsService
    {
        /// <summary>
        /// Call this to log events in the Analytic's backend. This will append the event type that has occured, which is the
        /// name of the AnalyticsTrigger in string form.
        /// </summary>
        /// <param name="analyticsTrigger">The trigger of the event being logged</param>
        /// <param name="value">The value of the event being logged</param>
        /// <param name="breakNewUserFlow">Bool flag whether to skip logging the event when user is in their first 10 minutes of gameplay</param>
        void TriggerUserEvent(Trigger analyticsTrigger, float value, bool breakNewUserFlow = false);
        
        /// <summary>
        /// Same as the overload above, with eventSuffix added to build the event name;
        /// breakNewUserFlow keeps the same default of false.
        /// </summary>
        void TriggerUserEvent(Trigger analyticsTrigger, string eventSuffix, float value, bool breakNewUserFlow = false);
        
        /// <summary>
        /// Sends the eventData dictionary as given, and has no breakNewUserFlow flag, so it cannot
        /// skip a new user's early events.
        /// </summary>
        void TriggerSimpleAnalyticsEvent(Trigger analyticsTrigger, float value, Dictionary<string, object> eventData);

        /// <summary>
        /// Sets up and logs an analytics event about when a card opens, closes, or is purchased
        /// </summary>
        /// <param name="analyticsTrigger">Which card trigger: open, close or buy</param>
        /// <param name="cardType">What is the type of card? Regular or Mystery</param>
        /// <param name="slotName">Name of the slot scratched</param>
        /// <param name="betTierId">Which tier of bet is the card?</param>
        /// <param name="value">Used to determine how much of a currency was spent/earned</param>
        /// <param name="game">Which game these events came from: scratchers or slotscraft!!!</param>
        void TriggerCardEvent(Trigger analyticsTrigger, CardTypes cardType, string slotName, int betTierId, float value, Game game);

        /// <summary>
        /// Sets up and logs an analytics event about when a money monetization event occurs
        /// </summary>
        /// <param name="analyticsTrigger">The trigger of the event being logged</param>
        /// <param name="productId">The product being purchased</param>
        /// <param name="packName">The name of the pack</param>
        /// <param name="quantity">Quantity of the good for this monetization being logged</param>
        /// <param name="unitPrice">Price of the monetization event</param>
        /// <param name="orderId">Generated order ID from the payment processor</param>
        /// <param name="currency">Type of currency</param>
        /// <param name="receipt">The context-specific data that confirms a valid monetization event. This is the raw data that the payment processor returns</param>
        /// <param name="receiptSignature">A signature that is used to authenticate the receipt above that is from the payment processor</param>
        void TriggerMonetizationEvent(Trigger analyticsTrigger, string productId, string packName, float unitPrice, int quantity, string orderId, string currency, string receipt, string receiptSignature);

        /// <summary>
        /// Sets up and logs an analytics event about when a user collects a charm
        /// </summary>
        /// <param name="analyticsTrigger"> Which charm trigger: added, removed</param>
        /// <param name="charmId"> The id of the charm involved in the behavior being tracked.</param>
        void TriggerUserCharmCollectEvent(Trigger analyticsTrigger, int charmId);

        /// <summary>
        /// Sets up and logs an analytics event about when a user receives a gift
        /// </summary>
        /// <param name="analyticsTrigger"> Which gift trigger: added, removed, absent</param>
        /// <param name="giftId"> The id of the gift involved in the behavior being tracked.</param>
        void TriggerUserGiftEvent(Trigger analyticsTrigger, int giftId, Game game);
        
        /// <summary>
        /// Takes only a product id, so no price, quantity or receipt goes with this event; use
        /// TriggerMonetizationEvent when those are needed.
        /// </summary>
        void TriggerUserPurchaseEvent(Trigger analyticsTrigger, string productId);


        /// <summary>
        /// Sets up and logs an analytics event about a Credit change
        /// </summary>
        /// <param name="analyticsTrigger">The trigger of the event being logged</param>
        void TriggerCreditTrackingEvent(Trigger analyticsTrigger, User user);

        /// <summary>
        /// Compiles base analytics data of elements that should be logged with all analytics events.
        /// </summary>
        /// <returns>The data string</returns>
        IAnalyticsData GetBaseAnalyticsData();
    }
}
