/*
 * Holds the indexes that tie a tree node to its gateway, entity and tag position. The constructor
 * sets every index to -1 and the tag kind to NoCommandTag until they are assigned.
 */
using System.Windows.Forms;

namespace OPC_Milestone
{
    /// <summary>
    /// Contains tag's properties which are used to navigate.
    /// </summary>
    class TagsProperty
    {
        #region Public Members
        public int intIndexTags;
        public TreeNode treeNode;
        public int indexGateway;
        public int indexEntity;
        public TypeTAG enumIsWrite;
        #endregion

        #region Constructors
        public TagsProperty()
        {
            indexGateway = -1;
            indexEntity = -1;
            intIndexTags = -1;
            this.enumIsWrite = TypeTAG.NoCommandTag;
        }
        #endregion
    }
}
