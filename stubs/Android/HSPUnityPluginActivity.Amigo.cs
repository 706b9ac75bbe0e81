// Stand-in for the Java side (see HSPUnityPluginActivity.cs): Amigo mates. It keeps, per member, its
// relation to each other member (proposal, mate, block), whom it follows, and the social points
// and extra data set for each member, and answers from that. It sets no limits and checks no
// platform rules (accepting needs no proposal made here); only a proposal to oneself fails. Accepting
// and dismissing change both sides; rejecting removes the proposal received.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Code = HSPResult.HSPResultCode;
using Relation = HSPAmigo.RelationCode;
using Outcome = HSPAmigo.RelationResultType;

namespace com.hangame.hsp.unityPlugin
{
    public static partial class HSPUnityPluginActivity
    {
        /// <summary>The relation of a member to an opponent, since when (a proposal is the member's own).</summary>
        class AmigoRelation
        {
            public long Member;
            public long Opponent;
            public Relation Code;
            public string RegDate;
        }

        static readonly List<AmigoRelation> amigoRelations = new List<AmigoRelation>();
        /// <summary>Who follows whom.</summary>
        static readonly List<(long Follower, long Followee)> amigoFollows = new List<(long, long)>();
        static readonly Dictionary<long, long> amigoPoints = new Dictionary<long, long>();
        static readonly Dictionary<long, string> amigoExtraData = new Dictionary<long, string>();

        /// <summary>Why a change does not apply, by the relation kept (indexed by RelationCode).</summary>
        static readonly Outcome[] amigoRefusals =
        {
            Outcome.RESULT_ALREADY_MATE, Outcome.RESULT_ALREADY_REQUESTED, Outcome.RESULT_ALREADY_BLOCKED, Outcome.RESULT_ALREADY_BLOCKED, Outcome.RESULT_NO_MATE
        };

        /// <summary>The signed-in member's relation to that opponent (RELATION_NONE when none is kept).</summary>
        static AmigoRelation AmigoRelationTo(long opponent)
        {
            return AmigoRelationOf(memberNo, opponent);
        }

        static AmigoRelation AmigoRelationOf(long member, long opponent)
        {
            return amigoRelations.FirstOrDefault(r => r.Member == member && r.Opponent == opponent)
                ?? new AmigoRelation { Member = member, Opponent = opponent, Code = Relation.RELATION_NONE };
        }

        /// <summary>Keeps the member's relation to the opponent as that code, from now.</summary>
        static void AmigoSet(long member, long opponent, Relation to)
        {
            amigoRelations.RemoveAll(r => r.Member == member && r.Opponent == opponent);
            if (to != Relation.RELATION_NONE)
            {
                amigoRelations.Add(new AmigoRelation { Member = member, Opponent = opponent, Code = to, RegDate = DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) });
            }
        }

        /// <summary>A change of the relation to each opponent: to that code when the kept one is among from, else refused.</summary>
        static Func<long, Outcome> AmigoChange(Relation to, params Relation[] from)
        {
            return opponent =>
            {
                Relation code = AmigoRelationTo(opponent).Code;
                if (!from.Contains(code))
                {
                    return amigoRefusals[(int)code];
                }
                AmigoSet(memberNo, opponent, to);
                return Outcome.RESULT_SUCCESS;
            };
        }

        /// <summary>
        /// A change that applies to both sides: where the signed-in member's side changes, the
        /// opponent's side changes to the same code when it holds one of the back codes.
        /// </summary>
        static Func<long, Outcome> AmigoMutual(Func<long, Outcome> change, Relation to, params Relation[] back)
        {
            return opponent =>
            {
                Outcome outcome = change(opponent);
                if (outcome == Outcome.RESULT_SUCCESS && back.Contains(AmigoRelationOf(opponent, memberNo).Code))
                {
                    AmigoSet(opponent, memberNo, to);
                }
                return outcome;
            };
        }

        /// <summary>Accepting makes mates of both sides (the opponent's proposal, if any, becomes a mate).</summary>
        static Outcome AmigoAccept(long opponent)
        {
            return AmigoMutual(AmigoChange(Relation.RELATION_MATE, Relation.RELATION_NONE, Relation.RELATION_MATE_PROPOSED),
                Relation.RELATION_MATE, Relation.RELATION_NONE, Relation.RELATION_MATE_PROPOSED)(opponent);
        }

        /// <summary>Applies the change to each member asked for and answers (member, opponent, result type) per member, then the result.</summary>
        static void AmigoAnswerResults(string handler, int handlerNum, long[] memberNos, Func<long, Outcome> change, int result)
        {
            List<object[]> results = hsp_result_isSuccess(result) ? memberNos.Select(m => new object[] { memberNo, m, (int)change(m) }).ToList() : new List<object[]>();
            Send(handler, handlerNum, results.Count, results, result);
        }

        static void AmigoAnswerCount(string handler, int handlerNum, IEnumerable<long> members)
        {
            Send(handler, handlerNum, IsSignedIn() ? (long)members.Count() : 0L, SignedInResult());
        }

        /// <summary>The opponents the signed-in member holds in one of those relations.</summary>
        static IEnumerable<long> AmigoMembers(params Relation[] codes)
        {
            return amigoRelations.Where(r => r.Member == memberNo && codes.Contains(r.Code)).Select(r => r.Opponent);
        }

        /// <summary>Proposals from the signed-in member, or to it (made by members signed in before).</summary>
        static IEnumerable<long> AmigoProposed(int proposedType)
        {
            return proposedType == (int)HSPAmigo.ProposedType.PROPOSED_FROM_ME ? AmigoMembers(Relation.RELATION_MATE_PROPOSED)
                : amigoRelations.Where(r => r.Opponent == memberNo && r.Code == Relation.RELATION_MATE_PROPOSED).Select(r => r.Member);
        }

        /// <summary>Followers of the signed-in member, members it follows, or both.</summary>
        static IEnumerable<long> AmigoFollowing(int followingType)
        {
            IEnumerable<long> followers = amigoFollows.Where(f => f.Followee == memberNo).Select(f => f.Follower);
            IEnumerable<long> followees = amigoFollows.Where(f => f.Follower == memberNo).Select(f => f.Followee);
            return followingType == (int)HSPAmigo.FollowingType.FOLLOWER ? followers
                : followingType == (int)HSPAmigo.FollowingType.FOLLOWEE ? followees : followers.Intersect(followees);
        }

        /// <summary>Answers the relation info of each member asked for (once): all of them, or only those with a relation kept.</summary>
        static void AmigoAnswerRelations(string handler, int handlerNum, long[] memberNos, bool all)
        {
            List<AmigoRelation> relations = !IsSignedIn() ? new List<AmigoRelation>()
                : memberNos.Distinct().Select(AmigoRelationTo).Where(r => all || r.Code != Relation.RELATION_NONE).ToList();
            // No groups are kept, so the group id is null.
            Send(handler, handlerNum, relations.Count, relations.Select(r => new object[]
            {
                null, r.Member, r.Opponent, (int)r.Code, amigoPoints.GetValueOrDefault(r.Opponent), amigoExtraData.GetValueOrDefault(r.Opponent), r.RegDate
            }).ToList(), SignedInResult());
        }

        /// <summary>A proposal to oneself answers a failure and nothing is kept.</summary>
        public static void hsp_amigo_proposeMates(long[] memberNos, int handlerNum)
        {
            int result = IsSignedIn() && memberNos.Contains(memberNo) ? Failure(Code.HSP_RESULT_CODE_INVALID_PARAMETER, "Cannot propose to oneself") : SignedInResult();
            AmigoAnswerResults("hsp_amigo_proposeMates_onReceive", handlerNum, memberNos, AmigoChange(Relation.RELATION_MATE_PROPOSED, Relation.RELATION_NONE), result);
        }

        public static void hsp_amigo_acceptMates(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_acceptMates_onReceive", handlerNum, memberNos, AmigoAccept, SignedInResult());
        }

        /// <summary>Removes the proposal received from each member; where there is none, refused by the relation kept.</summary>
        public static void hsp_amigo_rejectMates(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_rejectMates_onReceive", handlerNum, memberNos, m =>
            {
                if (AmigoRelationOf(m, memberNo).Code != Relation.RELATION_MATE_PROPOSED)
                {
                    return amigoRefusals[(int)AmigoRelationTo(m).Code];
                }
                AmigoSet(m, memberNo, Relation.RELATION_NONE);
                return Outcome.RESULT_SUCCESS;
            }, SignedInResult());
        }

        public static void hsp_amigo_dismissMates(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_dismissMates_onReceive", handlerNum, memberNos,
                AmigoMutual(AmigoChange(Relation.RELATION_NONE, Relation.RELATION_MATE), Relation.RELATION_NONE, Relation.RELATION_MATE), SignedInResult());
        }

        public static void hsp_amigo_deleteMatesProposal(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_deleteMatesProposal_onReceive", handlerNum, memberNos, AmigoChange(Relation.RELATION_NONE, Relation.RELATION_MATE_PROPOSED), SignedInResult());
        }

        public static void hsp_amigo_blockMates(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_blockMates_onReceive", handlerNum, memberNos, AmigoChange(Relation.RELATION_MATE_BLOCK,
                Relation.RELATION_NONE, Relation.RELATION_MATE, Relation.RELATION_MATE_PROPOSED, Relation.RELATION_MATE_PROPOSAL_BLOCK), SignedInResult());
        }

        public static void hsp_amigo_blockProposalMates(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_blockProposalMates_onReceive", handlerNum, memberNos, AmigoChange(Relation.RELATION_MATE_PROPOSAL_BLOCK,
                Relation.RELATION_NONE, Relation.RELATION_MATE_PROPOSED), SignedInResult());
        }

        public static void hsp_amigo_cancelBlockMates(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_cancelBlockMates_onReceive", handlerNum, memberNos, AmigoChange(Relation.RELATION_NONE,
                Relation.RELATION_MATE_BLOCK, Relation.RELATION_MATE_PROPOSAL_BLOCK), SignedInResult());
        }

        /// <summary>Makes mates of the members not blocked; answers only the result.</summary>
        public static void hsp_amigo_requestAutoAddMates(long[] memberNos, int handlerNum)
        {
            if (IsSignedIn())
            {
                Array.ForEach(memberNos, m => AmigoAccept(m));
            }
            Send("hsp_amigo_requestAutoAddMates_onResult", handlerNum, SignedInResult());
        }

        /// <summary>The signed-in member follows each member asked for.</summary>
        public static void hsp_amigo_requestSetFollowers(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_requestSetFollowers_onReceive", handlerNum, memberNos, m =>
            {
                if (amigoFollows.Contains((memberNo, m)))
                {
                    return Outcome.RESULT_ALREADY_REQUESTED;
                }
                amigoFollows.Add((memberNo, m));
                return Outcome.RESULT_SUCCESS;
            }, SignedInResult());
        }

        /// <summary>The signed-in member stops following each member asked for.</summary>
        public static void hsp_amigo_dismissFollowers(long[] memberNos, int handlerNum)
        {
            AmigoAnswerResults("hsp_amigo_dismissFollowers_onReceive", handlerNum, memberNos,
                m => amigoFollows.Remove((memberNo, m)) ? Outcome.RESULT_SUCCESS : Outcome.RESULT_NO_MATE, SignedInResult());
        }

        public static void hsp_amigo_queryProposedMatesCount(int proposedType, int handlerNum)
        {
            AmigoAnswerCount("hsp_amigo_queryProposedMatesCount_onReceive", handlerNum, AmigoProposed(proposedType));
        }

        public static void hsp_amigo_queryProposedMates(int proposedType, long index, long count, int handlerNum)
        {
            SocialAnswerMembers("hsp_amigo_queryProposedMates_onReceive", handlerNum, SignedInResult(), () => AmigoProposed(proposedType), index, count);
        }

        public static void hsp_amigo_queryAmigoMatesCount(int handlerNum)
        {
            AmigoAnswerCount("hsp_amigo_queryAmigoMatesCount_onReceive", handlerNum, AmigoMembers(Relation.RELATION_MATE));
        }

        public static void hsp_amigo_queryAmigoMates(long index, long count, int handlerNum)
        {
            SocialAnswerMembers("hsp_amigo_queryAmigoMates_onReceive", handlerNum, SignedInResult(), () => AmigoMembers(Relation.RELATION_MATE), index, count);
        }

        public static void hsp_amigo_queryAmigoBlockingMembersCount(int handlerNum)
        {
            AmigoAnswerCount("hsp_amigo_queryAmigoBlockingMembersCount_onReceive", handlerNum, AmigoMembers(Relation.RELATION_MATE_BLOCK, Relation.RELATION_MATE_PROPOSAL_BLOCK));
        }

        public static void hsp_amigo_queryAmigoBlockingMembers(long index, long count, int handlerNum)
        {
            SocialAnswerMembers("hsp_amigo_queryAmigoBlockingMembers_onReceive", handlerNum, SignedInResult(),
                () => AmigoMembers(Relation.RELATION_MATE_BLOCK, Relation.RELATION_MATE_PROPOSAL_BLOCK), index, count);
        }

        public static void hsp_amigo_queryFollowingCount(int followingType, int handlerNum)
        {
            AmigoAnswerCount("hsp_amigo_queryFollowingCount_onReceive", handlerNum, AmigoFollowing(followingType));
        }

        public static void hsp_amigo_queryFollowingList(int followingType, long index, long count, int handlerNum)
        {
            SocialAnswerMembers("hsp_amigo_queryFollowingList_onReceive", handlerNum, SignedInResult(), () => AmigoFollowing(followingType), index, count);
        }

        /// <summary>The stand-in sets no limit on mates, so it answers the largest count.</summary>
        public static void hsp_amigo_queryMatesLimitCount(int handlerNum)
        {
            Send("hsp_amigo_queryMatesLimitCount_onReceive", handlerNum, IsSignedIn() ? long.MaxValue : 0L, SignedInResult());
        }

        /// <summary>Only the members with a relation kept.</summary>
        public static void hsp_amigo_queryRelations(long[] memberNos, int handlerNum)
        {
            AmigoAnswerRelations("hsp_amigo_queryRelations_onReceive", handlerNum, memberNos, false);
        }

        /// <summary>Every member asked for, RELATION_NONE where no relation is kept.</summary>
        public static void hsp_amigo_queryRelationsAll(long[] memberNos, int handlerNum)
        {
            AmigoAnswerRelations("hsp_amigo_queryRelationsAll_onReceive", handlerNum, memberNos, true);
        }

        /// <summary>Adds to the member's social point, or sets it.</summary>
        public static void hsp_amigo_requestSetSocialPoint(int socialPointType, long member, long socialPoint, int handlerNum)
        {
            if (IsSignedIn())
            {
                amigoPoints[member] = (socialPointType == (int)HSPAmigo.SocialPointType.SOCIAL_POINT_ADD ? amigoPoints.GetValueOrDefault(member) : 0) + socialPoint;
            }
            Send("hsp_amigo_requestSetSocialPoint_onResult", handlerNum, SignedInResult());
        }

        public static void hsp_amigo_querySocialPoint(long member, int handlerNum)
        {
            Send("hsp_amigo_querySocialPoint_onReceive", handlerNum, IsSignedIn() ? amigoPoints.GetValueOrDefault(member) : 0L, SignedInResult());
        }

        public static void hsp_amigo_requestSetExtraData(long member, string extraData, int handlerNum)
        {
            if (IsSignedIn())
            {
                amigoExtraData[member] = extraData;
            }
            Send("hsp_amigo_requestSetExtraData_onResult", handlerNum, SignedInResult());
        }

        public static void hsp_amigo_queryExtraData(long member, int handlerNum)
        {
            Send("hsp_amigo_queryExtraData_onReceive", handlerNum, IsSignedIn() ? amigoExtraData.GetValueOrDefault(member) : null, SignedInResult());
        }
    }
}
