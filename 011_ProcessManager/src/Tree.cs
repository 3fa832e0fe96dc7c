/*
 * Builds a tree of integer ids where each node keeps its children and a link to its parent.
 * Lookups by id through Find or the indexer search depth-first from the current node. GetAllchild
 * collects every descendant id in pre-order.
 */
using System.Collections.Generic;

namespace ProcessManager
{
    public class Tree
    {
        private int id;

        private List<Tree> childs;

        private Tree parent;


        /// <summary>
        /// Stores the given list itself, so later changes to that list change this node's children.
        /// </summary>
        public Tree(int id, List<Tree> childs, Tree parent)
        {
            this.id = id;

            this.childs = childs;

            this.parent = parent;
        }

        public Tree(int id, Tree parent)
        {
            this.id = id;

            this.parent = parent;

            this.childs = new List<Tree>();
        }

        public int ID
        {
            get { return id; }
        }

        public int GetParent
        {
            // Returns 0 for a root, so a parent with id 0 looks the same as no parent.
            get { return parent == null ? 0 : parent.id; }
        }

        public void AddChild(Tree child)
        {
            childs.Add(child);
        }

        public void AddChild(int id)
        {
            childs.Add(new Tree(id, this));
        }

        public Tree this[int Id]
        {
            get
            {
                return this.Find(Id);
            }
            set
            {
                // Find returns null for an absent id, so this then throws NullReferenceException;
                // otherwise the found node's fields are overwritten in place.
                Tree tree = this.Find(Id);
                tree.id = value.id;
                tree.parent = value.parent;
                tree.childs = value.childs;
            }
        }



        public Tree Find(int Id)
        {


            return Find(this, Id);

        }

        public List<int> GetAllchild()
        {
            List<int> allchild = new List<int>();

            foreach (Tree t in this.childs)
            {
                allchild.Add(t.id);

                Childs(t, allchild);
            }

            return allchild;
        }


        private void Childs(Tree t, List<int> allchild)
        {

            foreach (Tree child in t.childs)
            {
                allchild.Add(child.id);

                Childs(child, allchild);
            }
        }


        private Tree Find(Tree tree, int Id)
        {
            if (Id == this.id) return this;

            Tree t;
            foreach (Tree c in tree.childs)
            {
                // Children are checked before descending, so with duplicate ids the first match in
                // pre-order wins.
                if (c.id == Id) return c;

                t = Find(c, Id);

                if (t != null) return t;
            }


            return null;

        }
    }
}
