/*
 * Checks OPC_Gateway's entity-list rules on in-memory gateways built from cameras, then checks
 * licence counting through a connected harness. The Gateway helper appends entities in argument
 * order, so the slot indexes in the assertions match the argument positions. GUID lookups, the
 * empty-slot search and the free-ID search all read that same listEntity.
 */
using System;
using Xunit;

namespace OPC_Milestone.Tests
{
    public class RuleTests
    {
        static OPC_Gateway Gateway(params OPC_Entity[] entities)
        {
            var g = new OPC_Gateway(true, "1", "Plant", "127.0.0.1:8081", "op", "secret");
            g.listEntity.AddRange(entities);
            return g;
        }

        /// <summary>
        /// A configured camera with a real GUID, so the empty-slot search treats it as an occupied
        /// slot.
        /// </summary>
        static OPC_Entity Camera(int id, Guid guid)
        {
            return new OPC_Entity { intID = id, intType = enumEntityValueType.Camera, GUID = guid, isConfigured = true };
        }

        [Fact]
        public void SlotsAndGuidLookups()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            // The third slot is a default entity, which counts as empty, so the first empty
            // position is expected to be index 2.
            OPC_Gateway g = Gateway(Camera(1, a), Camera(2, b), new OPC_Entity());
            Assert.Equal(1, g.getIndexListEntityByGuid(b));
            Assert.Equal(-1, g.getIndexListEntityByGuid(Guid.NewGuid()));
            Assert.Same(g.listEntity[0], g.getEntityByGuid(a));
            // For an unknown GUID, the index lookup returns -1, but the entity lookup throws a
            // plain Exception.
            Assert.Throws<Exception>(() => g.getEntityByGuid(Guid.NewGuid()));
            Assert.Equal(2, g.getFirstEmptyPosition());

            g.listEntity[2] = Camera(0, Guid.NewGuid());
            g.listEntity[1].isConfigured = false;
            Assert.Equal(1, g.getFirstEmptyPosition()); // no empty GUID: the first slot not configured
            g.listEntity[1].isConfigured = true;
            // With every slot configured and no empty GUID, the search returns -2 rather than an
            // index.
            Assert.Equal(-2, g.getFirstEmptyPosition());
            // getUri adds the http scheme and a trailing slash to the host and port.
            Assert.Equal("http://127.0.0.1:8081/", g.getUri().ToString());
        }

        [Fact]
        public void FirstFreeIdOfAType()
        {
            // Worked cases: IDs 1,2,4 give the gap 3; IDs 1,0 give 2; contiguous IDs 1,2 give 0;
            // and a type with no entities (Output here) also gives 0.
            Assert.Equal(3, Gateway(Camera(1, Guid.NewGuid()), Camera(2, Guid.NewGuid()), Camera(4, Guid.NewGuid())).getFirstIDFromTypeEntityNoInserted(enumEntityValueType.Camera));
            Assert.Equal(2, Gateway(Camera(1, Guid.NewGuid()), Camera(0, Guid.NewGuid())).getFirstIDFromTypeEntityNoInserted(enumEntityValueType.Camera));
            Assert.Equal(0, Gateway(Camera(1, Guid.NewGuid()), Camera(2, Guid.NewGuid())).getFirstIDFromTypeEntityNoInserted(enumEntityValueType.Camera));
            Assert.Equal(0, Gateway(Camera(1, Guid.NewGuid())).getFirstIDFromTypeEntityNoInserted(enumEntityValueType.Output));
        }

        [Fact]
        public void RefusedLicenceCountsConfiguredCamerasAndLicensesNoneButDemoStillPublishes()
        {
            Sta.Run(() =>
            {
                using (var h = GatewayTests.Connected())
                {
                    // The private ManagerLicense runs against the connected harness; the counter
                    // must reach 2 configured cameras while no entity ends up with isLicensed set.
                    h.Call("ManagerLicense");
                    Assert.Equal(2, h.Get<int>("cameraCounterTotalForAllGateway"));
                    Assert.DoesNotContain(h.OPC.listGateway[0].listEntity, e => e.isLicensed);
                    Assert.Equal("Cam A", Harness.Read("GATEWAY1.CAMERA1.Name")); // DEMO running publishes every camera
                }
            });
        }
    }
}
