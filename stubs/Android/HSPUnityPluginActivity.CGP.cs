// Stand-in for the Java side (see HSPUnityPluginActivity.cs): cross promotion. It holds one
// promotion for each shape type (HSPCGP.HSPShapeType): its id the shape + 1, its pages built from
// the configured launching address, its reward one of the shape's name. A promotion exists until
// it is launched; then its reward is due, and a complete (plain or install) gives that reward once
// and ends the promotion. The forms without an item act on the NORMAL shape's promotion; info and
// item numbers both name a promotion.
using System;
using System.Collections.Generic;
using System.Linq;
using Code = HSPResult.HSPResultCode;
using Shape = HSPCGP.HSPShapeType;
using State = HSPCGP.HSPPromotionState;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>A promotion and how far it has gone.</summary>
        class CGPPromotion
        {
            public Shape Shape;
            public State State = State.HSP_CGP_PROMOTION_EXISTS;

            public int Id { get { return (int)Shape + 1; } }

            /// <summary>PROMOTION until launched, then REWARD.</summary>
            public int Type { get { return (int)(State == State.HSP_CGP_REWARD_REQUIRED ? HSPCGP.HSPPromotionType.REWARD : HSPCGP.HSPPromotionType.PROMOTION); } }

            public string Url(string page)
            {
                return ConfigurationUrlOf(string.Format("cgp/promotion/{0}/{1}", Id, page));
            }

            public override string ToString()
            {
                return string.Format("[Promotion {0}] {1} {2}", Id, Shape, State);
            }
        }

        static readonly List<CGPPromotion> cgpPromotions = Enum.GetValues<Shape>().Select(s => new CGPPromotion { Shape = s }).ToList();

        static CGPPromotion CGPPromotionOf(Shape shape)
        {
            return cgpPromotions.Find(p => p.Shape == shape);
        }

        static T CGPRead<T>(int num, Func<CGPPromotion, T> field)
        {
            CGPPromotion promotion = Get<CGPPromotion>(num);
            return promotion == null ? default(T) : field(promotion);
        }

        static bool CGPLaunch(CGPPromotion promotion)
        {
            if (promotion == null || promotion.State == State.HSP_CGP_NONE)
            {
                return false;
            }
            promotion.State = State.HSP_CGP_REWARD_REQUIRED;
            return true;
        }

        /// <summary>Gives the reward of a launched promotion (true) once; otherwise false.</summary>
        static bool CGPComplete(CGPPromotion promotion)
        {
            if (promotion == null || promotion.State != State.HSP_CGP_REWARD_REQUIRED)
            {
                return false;
            }
            promotion.State = State.HSP_CGP_NONE;
            return true;
        }

        public static bool hsp_cgp_checkPromotion(int handlerNum)
        {
            Send("hsp_cgp_checkPromotion_onCheckPromotion", handlerNum, (int)CGPPromotionOf(Shape.NORMAL).State, SignedInResult());
            return true;
        }

        public static bool hsp_cgp_checkPromotionMap(int handlerNum)
        {
            Send("hsp_cgp_checkPromotion_onCheckPromotionMap", handlerNum, cgpPromotions.Count,
                cgpPromotions.Select(p => new[] { (int)p.Shape, (int)p.State }), SignedInResult());
            return true;
        }

        /// <summary>The NORMAL promotion's info, or -1 once it has ended.</summary>
        public static int hsp_cgp_getPromotionInfo()
        {
            CGPPromotion promotion = CGPPromotionOf(Shape.NORMAL);
            return promotion.State == State.HSP_CGP_NONE ? -1 : Issue(promotion);
        }

        /// <summary>The count and item numbers of that shape's promotions (none once ended); null for an unknown shape.</summary>
        public static string hsp_cgp_getPromotionInfoWithShapeType(int shapeType)
        {
            CGPPromotion promotion = CGPPromotionOf((Shape)shapeType);
            if (promotion == null)
            {
                return null;
            }
            string res = string.Empty;
            Add(ref res, promotion.State == State.HSP_CGP_NONE ? new object[] { 0 } : new object[] { 1, Issue(promotion) });
            return res;
        }

        public static bool hsp_cgp_launchPromotion() => CGPLaunch(CGPPromotionOf(Shape.NORMAL));
        public static bool hsp_cgp_launchPromotion(int promotionItemNum) => CGPLaunch(Get<CGPPromotion>(promotionItemNum));
        public static bool hsp_cgp_completePromotion() => CGPComplete(CGPPromotionOf(Shape.NORMAL));
        public static bool hsp_cgp_completePromotion(int promotionItemNum) => CGPComplete(Get<CGPPromotion>(promotionItemNum));
        public static bool hsp_cgp_completeInstallPromotion() => CGPComplete(CGPPromotionOf(Shape.NORMAL));
        public static bool hsp_cgp_completeInstallPromotion(int promotionItemNum) => CGPComplete(Get<CGPPromotion>(promotionItemNum));
        public static bool hsp_cgp_launchPromotionListInWeb() => true;

        public static void hsp_cgp_sendCustomData(string key, long value, int handlerNum)
        {
            Send("hsp_cgp_sendCustomData_onSendCustomData", handlerNum,
                string.IsNullOrEmpty(key) ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Empty key") : SignedInResult());
        }

        public static string hsp_promotionInfo_toString(int num) => CGPRead(num, p => p.ToString());
        public static int hsp_promotionInfo_getPromotionId(int num) => CGPRead(num, p => p.Id);
        public static int hsp_promotionInfo_getTypeCode(int num) => CGPRead(num, p => p.Type);
        public static string hsp_promotionInfo_getEventUrl(int num) => CGPRead(num, p => p.Url("event"));
        public static string hsp_promotionInfo_getRewardCode(int num) => CGPRead(num, p => p.Shape.ToString());
        public static int hsp_promotionInfo_getRewardValue(int num) => CGPRead(num, p => 1);
        public static string hsp_promotionInfo_getBubbleText(int num) => CGPRead(num, p => p.Shape + " promotion " + p.Id);
        public static string hsp_promotionInfo_getButtonUrl(int num) => CGPRead(num, p => p.Url("button"));
        public static string hsp_promotionInfo_getPromotionBannerPortUrl(int num) => CGPRead(num, p => p.Url("banner/port"));
        public static string hsp_promotionInfo_getPromotionBannerLandUrl(int num) => CGPRead(num, p => p.Url("banner/land"));

        // The install promotion: its own pages, the same reward.
        public static string hsp_promotionInfo_getEventUrl_install(int num) => CGPRead(num, p => p.Url("install/event"));
        public static string hsp_promotionInfo_getRewardCode_install(int num) => hsp_promotionInfo_getRewardCode(num);
        public static int hsp_promotionInfo_getRewardValue_install(int num) => hsp_promotionInfo_getRewardValue(num);
        public static string hsp_promotionInfo_getBubbleText_install(int num) => hsp_promotionInfo_getBubbleText(num);
        public static string hsp_promotionInfo_getButtonUrl_install(int num) => CGPRead(num, p => p.Url("install/button"));
        public static string hsp_promotionInfo_getPromotionBannerPortUrl_install(int num) => CGPRead(num, p => p.Url("install/banner/port"));
        public static string hsp_promotionInfo_getPromotionBannerLandUrl_install(int num) => CGPRead(num, p => p.Url("install/banner/land"));

        // An item reads as the info of its promotion.
        public static string hsp_promotionItem_toString(int num) => hsp_promotionInfo_toString(num);
        public static int hsp_promotionItem_getPromotionId(int num) => hsp_promotionInfo_getPromotionId(num);
        public static int hsp_promotionItem_getPromotionType(int num) => hsp_promotionInfo_getTypeCode(num);
        public static int hsp_promotionItem_getTypeCode(int num) => hsp_promotionInfo_getTypeCode(num);
        public static string hsp_promotionItem_getEventUrl(int num) => hsp_promotionInfo_getEventUrl(num);
        public static string hsp_promotionItem_getRewardCode(int num) => hsp_promotionInfo_getRewardCode(num);
        public static int hsp_promotionItem_getRewardValue(int num) => hsp_promotionInfo_getRewardValue(num);
        public static string hsp_promotionItem_getBubbleText(int num) => hsp_promotionInfo_getBubbleText(num);
        public static string hsp_promotionItem_getButtonUrl(int num) => hsp_promotionInfo_getButtonUrl(num);
        public static string hsp_promotionItem_getPromotionBannerPortUrl(int num) => hsp_promotionInfo_getPromotionBannerPortUrl(num);
        public static string hsp_promotionItem_getPromotionBannerLandUrl(int num) => hsp_promotionInfo_getPromotionBannerLandUrl(num);
    }
}
