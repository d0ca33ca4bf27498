/*
 * Members carry explicit values, so casts use those numbers rather than declaration order;
 * BsonCount is 3.
 */
namespace jaldezo {
    using MelveRix;
    using Android.Content;
    using Android.Database;

    public enum AddinSerializer {BsonObjectJson=5487,BsonObjectXml=5488, BsonTypeCode=5481,BsonArray=5482, BsonCodeWithScope=5483,BsonDocument=5484,BsonTimestamp=5480,BsonSymbol=7664,BsonRegex=8748,BsonBinary=5485,BsonCount=3};
}
