/*
 * Checks the HSPAmigo relation calls: proposals, accepting and rejecting, blocking, social points
 * and extra data, and followers. The small helpers wrap Sdk.Callback for the usual callback types
 * and pull outcomes or member numbers out of an Answer. Most tests use opponent numbers from their
 * own range (8001, 8101, 8201, ...) and compare through Intersect or before-and-after counts, so
 * relations left by other tests do not change the result. One test switches members with
 * Sdk.NewMember to act from both sides of a proposal.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;
using Code = HSPResult.HSPResultCode;
using Outcome = HSPAmigo.RelationResultType;

namespace HSP.Tests
{
    public class AmigoTests
    {
        static List<long> Nos(params long[] nos)
        {
            return nos.ToList();
        }

        static HSPAmigo.HSPAmigoRelationResultCB Results(out Answer answer)
        {
            return Sdk.Callback<HSPAmigo.HSPAmigoRelationResultCB>(out answer);
        }

        static HSPAmigo.HSPAmigoMatesCB Mates(out Answer answer)
        {
            return Sdk.Callback<HSPAmigo.HSPAmigoMatesCB>(out answer);
        }

        /// <summary>
        /// Outcomes come back in request order, one per requested number with duplicates kept, so
        /// the tests compare them position by position.
        /// </summary>
        static List<Outcome> Outcomes(Answer answer)
        {
            return answer.Arg<List<HSPAmigo.HSPAmigoRelationResult>>(0).Select(r => r.Result).ToList();
        }

        static List<long> Members(Answer answer)
        {
            return answer.Arg<List<long>>(0);
        }

        static long ProposedFromMe()
        {
            HSPAmigo.QueryProposedMatesCount(HSPAmigo.ProposedType.PROPOSED_FROM_ME, Sdk.Callback<HSPAmigo.HSPAmigoMatesCountCB>(out Answer count));
            return count.Arg<long>(0);
        }

        [Fact]
        public void ProposedMatesAreListedUntilAcceptedAsMates()
        {
            long me = Sdk.Start().GetMemberNo();
            long before = ProposedFromMe();

            HSPAmigo.ProposeMates(Nos(8001, 8002), Results(out Answer propose));
            long proposed = ProposedFromMe();
            HSPAmigo.AcceptMates(Nos(8001), Results(out Answer accept));
            HSPAmigo.QueryProposedMates(HSPAmigo.ProposedType.PROPOSED_FROM_ME, 0, 1000, Mates(out Answer proposals));
            HSPAmigo.QueryAmigoMates(0, 1000, Mates(out Answer mates));
            HSPAmigo.QueryAmigoMatesCount(Sdk.Callback<HSPAmigo.HSPAmigoMatesCountCB>(out Answer matesCount));

            Assert.True(propose.Result.IsSuccess());
            Assert.Equal(new[] { (me, 8001L, Outcome.RESULT_SUCCESS), (me, 8002L, Outcome.RESULT_SUCCESS) },
                propose.Arg<List<HSPAmigo.HSPAmigoRelationResult>>(0).Select(r => (r.MemberNo, r.OpponentMemberNo, r.Result)));
            // Both proposals are new, so the from-me count grows by exactly two.
            Assert.Equal(before + 2, proposed);
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS }, Outcomes(accept));
            // Accepting 8001 takes it off the pending list, leaving only 8002 among the two
            // proposed here.
            Assert.Equal(new[] { 8002L }, Members(proposals).Intersect(Nos(8001, 8002)));
            Assert.Contains(8001L, Members(mates));
            Assert.Equal(Members(mates).Count, matesCount.Arg<long>(0));
        }

        static List<long> ProposedToMe()
        {
            HSPAmigo.QueryProposedMates(HSPAmigo.ProposedType.PROPOSED_TO_ME, 0, 1000, Mates(out Answer proposals));
            return Members(proposals);
        }

        [Fact]
        public void AProposalReceivedIsAcceptedIntoMatesOnBothSidesOrRejected()
        {
            // NewMember must hand out consecutive numbers: the proposer targets the next two
            // members to be made, and the assertion below checks that the next member is proposer
            // + 1.
            long proposer = Sdk.NewMember();
            HSPAmigo.ProposeMates(Nos(proposer + 1, proposer + 2), Results(out _));
            Assert.Equal(proposer + 1, Sdk.NewMember());
            List<long> received = ProposedToMe();
            HSPAmigo.AcceptMates(Nos(proposer), Results(out Answer accept));
            HSPAmigo.QueryAmigoMates(0, 1000, Mates(out Answer mates));

            Assert.Equal(Nos(proposer), received);
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS }, Outcomes(accept));
            Assert.Empty(ProposedToMe());
            Assert.Equal(Nos(proposer), Members(mates));

            Assert.Equal(proposer + 2, Sdk.NewMember());
            // The same proposer twice: the first rejection succeeds, and the second gets
            // RESULT_NO_MATE because that proposal is already gone.
            HSPAmigo.RejectMates(Nos(proposer, proposer), Results(out Answer reject));

            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_NO_MATE }, Outcomes(reject));
            Assert.Empty(ProposedToMe());
        }

        [Fact]
        public void AProposalToOneselfOrWhileSignedOutFailsAndKeepsNothing()
        {
            long me = Sdk.Start().GetMemberNo();
            long before = ProposedFromMe();

            // Proposing to oneself fails the whole call with INVALID_PARAMETER and no outcomes;
            // 8101 is not kept either, which the unchanged count at the end shows.
            HSPAmigo.ProposeMates(Nos(8101, me), Results(out Answer self));
            HSPCore.GetInstance().Logout(Sdk.Callback<HSPCore.HSPLogoutCB>(out _));
            HSPAmigo.ProposeMates(Nos(8102), Results(out Answer signedOut));
            // Signs in again, so the count below is read by a signed-in member and must equal the
            // count from before both attempts.
            Sdk.Start();

            Assert.Equal(Code.HSP_RESULT_CODE_INVALID_PARAMETER, self.Result.GetCode());
            Assert.Empty(Outcomes(self));
            Assert.Equal(Code.HSP_RESULT_CODE_NOT_LOGIN, signedOut.Result.GetCode());
            Assert.Empty(Outcomes(signedOut));
            Assert.Equal(before, ProposedFromMe());
        }

        [Fact]
        public void EachChangeAnswersWhyItDoesNotApplyToTheRelationKept()
        {
            Sdk.Start();
            // One chain on 8201: proposed twice (the second is ALREADY_REQUESTED), blocked,
            // rejected while blocked, unblocked, then accepted. The pending proposal outlives the
            // block and its cancel, so the accept succeeds, after which proposing again or
            // deleting the proposal answers ALREADY_MATE, and the second dismissal finds no mate.
            HSPAmigo.ProposeMates(Nos(8201, 8201), Results(out Answer propose));
            HSPAmigo.BlockMates(Nos(8201, 8202), Results(out Answer block));
            HSPAmigo.BlockProposalMates(Nos(8202, 8203), Results(out Answer blockProposals));
            HSPAmigo.QueryAmigoBlockingMembers(0, 1000, Mates(out Answer blocking));
            HSPAmigo.RejectMates(Nos(8201), Results(out Answer reject));
            HSPAmigo.CancelBlockMates(Nos(8201, 8204), Results(out Answer cancel));
            HSPAmigo.AcceptMates(Nos(8201), Results(out Answer accept));
            HSPAmigo.ProposeMates(Nos(8201), Results(out Answer proposeMate));
            HSPAmigo.DeleteMatesProposal(Nos(8201), Results(out Answer delete));
            HSPAmigo.DismissMates(Nos(8201, 8201), Results(out Answer dismiss));

            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_ALREADY_REQUESTED }, Outcomes(propose));
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_SUCCESS }, Outcomes(block));
            // 8202 is already blocked by BlockMates, so blocking its proposals answers
            // ALREADY_BLOCKED; 8203 is new.
            Assert.Equal(new[] { Outcome.RESULT_ALREADY_BLOCKED, Outcome.RESULT_SUCCESS }, Outcomes(blockProposals));
            Assert.Equal(new[] { 8201L, 8202L, 8203L }, Members(blocking).Intersect(Nos(8201, 8202, 8203)));
            Assert.Equal(new[] { Outcome.RESULT_ALREADY_BLOCKED }, Outcomes(reject));
            // 8204 was never blocked, so cancelling gives RESULT_NO_MATE.
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_NO_MATE }, Outcomes(cancel));
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS }, Outcomes(accept));
            Assert.Equal(new[] { Outcome.RESULT_ALREADY_MATE }, Outcomes(proposeMate));
            Assert.Equal(new[] { Outcome.RESULT_ALREADY_MATE }, Outcomes(delete));
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_NO_MATE }, Outcomes(dismiss));
        }

        [Fact]
        public void RelationsCarryTheKeptCodePointsAndExtraDataAndAllAddsTheOthers()
        {
            Sdk.Start();
            HSPAmigo.RequestAutoAddMates(Nos(8301), Sdk.Callback<HSPAmigo.HSPAmigoCB>(out Answer autoAdd));
            HSPAmigo.RequestSetSocialPoint(HSPAmigo.SocialPointType.SOCIAL_POINT_ADD, 8301, 5, Sdk.Callback<HSPAmigo.HSPAmigoCB>(out _));
            HSPAmigo.RequestSetSocialPoint(HSPAmigo.SocialPointType.SOCIAL_POINT_ADD, 8301, 4, Sdk.Callback<HSPAmigo.HSPAmigoCB>(out _));
            HSPAmigo.QuerySocialPoint(8301, Sdk.Callback<HSPAmigo.HSPAmigoQuerySocialPointCB>(out Answer added));
            HSPAmigo.RequestSetSocialPoint(HSPAmigo.SocialPointType.SOCIAL_POINT_UPDATE, 8301, 3, Sdk.Callback<HSPAmigo.HSPAmigoCB>(out Answer update));
            HSPAmigo.RequestSetExtraData(8301, "level:7", Sdk.Callback<HSPAmigo.HSPAmigoCB>(out Answer setData));
            HSPAmigo.QueryExtraData(8301, Sdk.Callback<HSPAmigo.HSPAmigoQueryExtraDataCB>(out Answer data));
            HSPAmigo.QueryRelations(Nos(8301, 8302), Sdk.Callback<HSPAmigo.HSPAmigoRelationsCB>(out Answer relations));
            HSPAmigo.QueryRelationsAll(Nos(8301, 8302), Sdk.Callback<HSPAmigo.HSPAmigoRelationsCB>(out Answer all));

            Assert.True(autoAdd.Result.IsSuccess() && update.Result.IsSuccess() && setData.Result.IsSuccess());
            // Two ADD requests sum: 5 + 4 = 9.
            Assert.Equal(9L, added.Arg<long>(0));
            Assert.Equal("level:7", data.Arg<string>(0));
            HSPAmigo.HSPAmigoRelationInfo mate = Assert.Single(relations.Arg<List<HSPAmigo.HSPAmigoRelationInfo>>(0));
            // The UPDATE request replaced the 9 with 3, and auto-add made 8301 a mate.
            Assert.Equal((8301L, HSPAmigo.RelationCode.RELATION_MATE, 3L, "level:7"), (mate.OpponentMemberNo, mate.Code, mate.SocialPoint, mate.ExtraData));
            Assert.False(string.IsNullOrEmpty(mate.RegDate));
            // QueryRelations gives only numbers that have a relation (8302 has none);
            // QueryRelationsAll gives one entry per requested number, with RELATION_NONE for 8302.
            Assert.Equal(new[] { HSPAmigo.RelationCode.RELATION_MATE, HSPAmigo.RelationCode.RELATION_NONE },
                all.Arg<List<HSPAmigo.HSPAmigoRelationInfo>>(0).Select(r => r.Code));
        }

        [Fact]
        public void SetFollowersAreFolloweesUntilDismissed()
        {
            Sdk.Start();
            HSPAmigo.RequestSetFollowers(Nos(8401, 8402), Results(out Answer set));
            HSPAmigo.RequestSetFollowers(Nos(8401), Results(out Answer again));
            HSPAmigo.DismissFollowers(Nos(8401, 8403), Results(out Answer dismiss));
            HSPAmigo.QueryFollowingList(HSPAmigo.FollowingType.FOLLOWEE, 0, 1000, Mates(out Answer followees));
            HSPAmigo.QueryFollowingCount(HSPAmigo.FollowingType.FOLLOWEE, Sdk.Callback<HSPAmigo.HSPAmigoMatesCountCB>(out Answer count));
            HSPAmigo.QueryFollowingList(HSPAmigo.FollowingType.FOLLOWER, 0, 1000, Mates(out Answer followers));

            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_SUCCESS }, Outcomes(set));
            // Setting 8401 a second time answers ALREADY_REQUESTED.
            Assert.Equal(new[] { Outcome.RESULT_ALREADY_REQUESTED }, Outcomes(again));
            // 8403 was never set, so dismissing it gives RESULT_NO_MATE.
            Assert.Equal(new[] { Outcome.RESULT_SUCCESS, Outcome.RESULT_NO_MATE }, Outcomes(dismiss));
            Assert.Equal(new[] { 8402L }, Members(followees).Intersect(Nos(8401, 8402)));
            Assert.Equal(Members(followees).Count, count.Arg<long>(0));
            // Following is one-way: 8402 is a followee of this member, not a follower.
            Assert.DoesNotContain(8402L, Members(followers));
        }
    }
}
