/*
 * Finds paths on a square grid with A*, over nodes built once from tile data that a subclass
 * supplies. Each search rounds and clamps start and goal, then expands up to eight neighbours per
 * node in a rotating order. A binary min-heap keyed on estimated total cost picks the next node. A
 * controls object supplies per-tile and per-step costs, a goal range and early acceptance of a
 * tile. Nodes are reset lazily by comparing a per-node hash with a search counter, so nothing is
 * cleared between searches. Distances come from a shared triangular table of Euclidean lengths,
 * which a capsule test also uses. Every search on an instance reuses the same node grid and open
 * heap.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Basic A* pathfinder for square 2D grids
public abstract class SAPathFinder<TileDataType>
{
    /// <summary>
    /// Starting offset of the neighbour rotation; changing it changes the order neighbours are
    /// tried, which can change which of several equally cheap paths is returned.
    /// </summary>
    public int Seed = 0;

    protected int width, height;
    protected PathNode[,] nodes;
    /// <summary>
    /// Search counter; a node whose hash differs still holds state from an earlier search and is
    /// treated as unvisited.
    /// </summary>
    protected int currentHash;
    /// <summary>
    /// Static, so it is shared by every pathfinder of the same tile data type; it only grows.
    /// </summary>
    static float[] distanceMap;

    protected abstract TileDataType GetTileData(int x, int y);

#region node

    public enum NodeState
    {
        Unvisited,
        Open,
        Closed,
    }

    public class PathNode
    {
        public readonly int x, y;
        public int hash;
        public NodeState state;
        /// <summary>
        /// Heuristic distance minus the goal range, so a goal range pulls the estimate below the
        /// straight-line distance.
        /// </summary>
        public float distanceToGoal;
        public float startToHereCost;
        public float totalCostEstimate;
        public float cost;
        public PathNode origin;
        public int pathIndex; // index along path of origin nodes
        public int heapIndex; // only valid when the node is within the open heap
        public TileDataType data;

        public PathNode(int x, int y, TileDataType data)
        {
            this.x = x;
            this.y = y;
            this.data = data;
        }
    }

    /// <summary>
    /// Binary min-heap on totalCostEstimate, where the children of slot i sit at 2i+1 and 2i+2.
    /// Each node records its own slot so Update can re-sift it in place.
    /// </summary>
    public class PathNodeHeap
    {
        private PathNode[] data;
        private int size;

        public PathNodeHeap(int capacity = 32)
        {
            this.data = new PathNode[capacity];
        }

        public int Size { get { return size; } }

        public void Clear()
        {
            size = 0;
        }

        public void Insert(PathNode item)
        {
            if (size == data.Length)
                Resize();

            data[size] = item;
            item.heapIndex = size;

            // fix heap up
            HeapifyUp(size);
            ++size;
        }

        /// <summary>
        /// Moves the last element to the root and sifts it down. The heap must not be empty;
        /// FindPathInner checks Size first.
        /// </summary>
        public PathNode Pop()
        {
            PathNode ret = data[0];
            --size;

            data[0] = data[size];
            data[0].heapIndex = 0;

            HeapifyDown(0);
            return ret;
        }

        /// <summary>
        /// Sifting both ways covers a key that rose or fell; FindPathInner only lowers keys, so the
        /// upward pass does the work there.
        /// </summary>
        public void Update(PathNode node)
        {
            HeapifyUp(node.heapIndex);
            HeapifyDown(node.heapIndex);
        }

        private void Resize()
        {
            // Capacity doubles, for example 32 to 64.
            var newData = new PathNode[data.Length * 2];
            Array.Copy(data, newData, data.Length);
            data = newData;
        }

        private void HeapifyUp(int childIdx)
        {
            while (childIdx > 0)
            {
                // For example, child slot 5 has parent slot 2.
                int parentIdx = (childIdx - 1) >> 1;
                if (data[childIdx].totalCostEstimate < data[parentIdx].totalCostEstimate)
                {
                    var temp = data[parentIdx];
                    data[parentIdx] = data[childIdx];
                    data[parentIdx].heapIndex = parentIdx;
                    data[childIdx] = temp;
                    data[childIdx].heapIndex = childIdx;
                    childIdx = parentIdx;
                }
                else break;
            }
        }

        private void HeapifyDown(int parentIdx)
        {
            while (true)
            {
                int leftChild = parentIdx + parentIdx + 1;
                int rightChild = leftChild + 1;
                var swapIdx = parentIdx;

                if (leftChild < size && data[leftChild].totalCostEstimate < data[swapIdx].totalCostEstimate)
                    swapIdx = leftChild;
                if (rightChild < size && data[rightChild].totalCostEstimate < data[swapIdx].totalCostEstimate)
                    swapIdx = rightChild;

                if (swapIdx != parentIdx)
                {
                    var temp = data[parentIdx];
                    data[parentIdx] = data[swapIdx];
                    data[parentIdx].heapIndex = parentIdx;
                    data[swapIdx] = temp;
                    data[swapIdx].heapIndex = swapIdx;
                    parentIdx = swapIdx;
                }
                else break;
            }
        }
    }

#endregion

    PathNodeHeap open = new PathNodeHeap();

    public SAPathFinder(int width, int height)
    {
        this.width = width;
        this.height = height;

        if (width <= 2 || height <= 2)
        {
            // Each side needs at least three cells; the fields are already assigned when this
            // throws.
            throw new Exception("Map size too small.");
        }
    }

    public void Init()
    {
        // Runs once per instance; the first search or GetDistance call builds the grid.
        if (nodes != null)
            return;
        
        nodes = new PathNode[width, height];
        // Sized by the larger side, so the table covers every cell offset inside the grid.
        EnsureDistanceMap(Mathf.Max(width, height));

        for (int x = 0; x < width; ++x)
            for (int y = 0; y < height; ++y)
                nodes[x, y] = new PathNode(x, y, GetTileData(x, y));
    }

    public virtual List<Vector2> FindPath(Vector2 start, Vector2 goal, SAPathFinderControls<TileDataType> parameters)
    {
        var final = FindPathInner(start, goal, parameters);
        if (final != null)
        {
            // build path list
            var path = new List<Vector2>(final.pathIndex + 1);
            // Walks origin links from the goal back to the start, inserting each cell at the
            // front; pathIndex + 1 is the path length and is used as capacity.
            do
            {
                path.Insert(0, new Vector2(final.x, final.y));
                final = final.origin;
            } while (final != null);

            return path;
        }

        return null; // no path found
    }

    public virtual List<TileDataType> FindDataPath(Vector2 start, Vector2 goal, SAPathFinderControls<TileDataType> parameters)
    {
        var final = FindPathInner(start, goal, parameters);
        if (final != null)
        {
            // build path list
            var path = new List<TileDataType>();
            // Same walk as FindPath, but it appends and reverses once at the end.
            do
            {
                path.Add(final.data);
                final = final.origin;
            } while (final != null);
            path.Reverse();

            return path;
        }

        return null; // no path found
    }

    private PathNode FindPathInner(Vector2 start, Vector2 goal, SAPathFinderControls<TileDataType> parameters)
    {
        Init();

        // Out-of-grid positions snap to the nearest edge cell.
        start = RoundClamp(start);
        goal = RoundClamp(goal);

        // clear nodes
        currentHash++;

        // clear open list
        open.Clear();

        // add start node to open list
        var startNode = nodes[(int)start.x, (int)start.y];
        var targetNode = nodes[(int)goal.x, (int)goal.y];
        startNode.hash = currentHash;
        startNode.startToHereCost = 0f;
        // With goal range 2, a start 5 cells away gets an estimate of 3.
        startNode.distanceToGoal = GetDist(startNode, targetNode) - parameters.GoalRange;
        startNode.totalCostEstimate = startNode.distanceToGoal;
        startNode.cost = 0f;
        startNode.pathIndex = 0;
        startNode.origin = null;
        open.Insert(startNode);

        // A range of 0 turns off the distance test and requires reaching the exact target node.
        float sqrRange = parameters.GoalRange * parameters.GoalRange;
        var neighbours = new PathNode[8];
        var pseudoRandomIndex = Seed;

        while (open.Size > 0)
        {
            // find node with lowest total cost on open list
            var current = open.Pop();

            // early test for goal range rather than exact goal node
            if (sqrRange > 0f)
            {
                // The goal test runs when a node is popped, so the first node popped within range
                // is returned even if it is not the target cell.
                float destX = current.x - goal.x;
                float destY = current.y - goal.y;
                if (destX * destX + destY * destY <= sqrRange)
                    return current;
            }
            else if (current == targetNode)
                return current;

            // mark node as closed
            current.hash = currentHash;
            current.state = NodeState.Closed;
            // Advances the rotation once per expanded node.
            pseudoRandomIndex++;

            // for each neighbour of this node
            var neighbourCount = GetNeighbours(neighbours, current);
            for (int i = 0; i < neighbourCount; i++)
            {
                // With 8 neighbours and pseudoRandomIndex 3, the visit order is 3 to 7, then 0, 1,
                // 2.
                var index = (i + pseudoRandomIndex) % neighbourCount;
                var neighbour = neighbours[index];

                // reset hash if required
                if (neighbour.hash != currentHash)
                {
                    neighbour.hash = currentHash;
                    neighbour.state = NodeState.Unvisited;
                    // The tile cost is fetched once per search, the first time a node is touched.
                    neighbour.cost = parameters.GetTileCost(neighbour.data);
                    // A float.MaxValue cost marks a tile as impassable for the whole search.
                    if (neighbour.cost == float.MaxValue)
                    {
                        // never open impossible cost nodes
                        neighbour.state = NodeState.Closed;
                    }
                }

                if (neighbour.state == NodeState.Closed)
                    continue;

                // The step cost is 1 for a straight move, about 1.414 for a diagonal, plus the
                // neighbour's tile cost.
                float shc = current.startToHereCost + GetDist(current, neighbour) + neighbour.cost;
                // The first comparison leaves out the passing cost. Once that cost is added, an
                // already open node is updated only if its total still beats the stored cost.
                if (neighbour.state == NodeState.Unvisited || shc < neighbour.startToHereCost)
                {
                    // include cost from current to this node as we couldn't see this in the folowing calculation
                    shc += parameters.GetPassingCost(current.data, neighbour.data);

                    // if neighbour is unvisited calculate estimated cost to goal
                    if (neighbour.state == NodeState.Unvisited)
                        neighbour.distanceToGoal = GetDist(neighbour, targetNode) - parameters.GoalRange;
                    else if (shc >= neighbour.startToHereCost)
                        continue; // setting new start cost would make this a worse solution

                    neighbour.startToHereCost = shc;
                    // Total estimate is cost so far plus the reduced heuristic.
                    neighbour.totalCostEstimate = shc + neighbour.distanceToGoal;
                    neighbour.pathIndex = current.pathIndex + 1;
                    neighbour.origin = current;

                    if (neighbour.state == NodeState.Open)
                        open.Update(neighbour);
                    else
                    {
                        // Lets the controls end the search at the first newly reached tile they
                        // accept, before it enters the heap. The default returns false.
                        if (parameters.AcceptEnRouteTile(neighbour.data))
                            return neighbour;
                        open.Insert(neighbour);
                        neighbour.state = NodeState.Open;
                    }
                }
            }
        }

        return null; // no path found
    }

    Vector2 RoundClamp(Vector2 pos)
    {
        pos.x = SAMath.Round(pos.x);
        pos.y = SAMath.Round(pos.y);

        if (pos.x < 0)
            pos.x = 0;
        else if (pos.x >= width)
            pos.x = width - 1;

        if (pos.y < 0)
            pos.y = 0;
        else if (pos.y >= height)
            pos.y = height - 1;

        return pos;
    }

    /// <summary>
    /// Fills the array with in-bounds neighbours column by column, left to right. A corner yields
    /// 3, an edge 5 and an interior cell 8.
    /// </summary>
    protected virtual int GetNeighbours(PathNode[] neighbours, PathNode node)
    {
        var neighbourCount = 0;

        var maxIndexX = width - 1;
        var maxIndexY = height - 1;

        if (node.x > 0)
        {
            neighbours[neighbourCount++] = nodes[node.x - 1, node.y];
            if (node.y > 0)
                neighbours[neighbourCount++] = nodes[node.x - 1, node.y - 1];
            if (node.y < maxIndexY)
                neighbours[neighbourCount++] = nodes[node.x - 1, node.y + 1];
        }
        if (node.y > 0)
            neighbours[neighbourCount++] = nodes[node.x, node.y - 1];
        if (node.y < maxIndexY)
            neighbours[neighbourCount++] = nodes[node.x, node.y + 1];
        if (node.x < maxIndexX)
        {
            neighbours[neighbourCount++] = nodes[node.x + 1, node.y];
            if (node.y > 0)
                neighbours[neighbourCount++] = nodes[node.x + 1, node.y - 1];
            if (node.y < maxIndexY)
                neighbours[neighbourCount++] = nodes[node.x + 1, node.y + 1];
        }

        return neighbourCount;
    }

    static void EnsureDistanceMap(int dimension)
    {
        // Holds one entry per pair 0 ≤ y ≤ x < dimension; for example, dimension 4 gives 10
        // entries.
        var correctLength = (dimension * (dimension + 1)) >> 1;
        if (distanceMap == null || distanceMap.Length < correctLength)
        {
            distanceMap = new float[correctLength];
            for (var x = 0; x < dimension; x++)
            {
                for (var y = 0; y <= x; y++)
                {
                    // Each row starts at x(x+1)/2; for example, (3,1) is stored at 6 + 1 = 7 with
                    // value √10.
                    var index = ((x * (x + 1)) >> 1) + y;
                    distanceMap[index] = (float)Math.Sqrt(x * x + y * y);
                }
            }
        }
    }

    /// <summary>
    /// Init builds the table before the first lookup.
    /// </summary>
    public float GetDistance(int x, int y)
    {
        Init();
        return GetDist(x, y);
    }

    /// <summary>
    /// Uses symmetry: takes absolute values and swaps so that x ≥ y, so (-1,3) becomes (3,1) and
    /// reads index 7. Offsets must be smaller than the table's dimension.
    /// </summary>
    float GetDist(int x, int y)
    {
        if (x < 0)
            x = -x;
        if (y < 0)
            y = -y;
        if (x < y)
        {
            var temp = y;
            y = x;
            x = temp;
        }
        return distanceMap[((x * (x + 1)) >> 1) + y];
    }

    float GetDist(PathNode currentNode, PathNode targetNode)
    {
        return GetDist(targetNode.x - currentNode.x, targetNode.y - currentNode.y);
    }

    /// <summary>
    /// Returns true when pos lies within capsuleRadius of the segment between the two cells. It
    /// checks the end circles first, then the middle using projection and cross product. A
    /// zero-length segment returns true for any pos.
    /// </summary>
    public bool CapsuleTest(int fromX, int fromY, int toX, int toY, Vector2 pos, float capsuleRadius)
    {
        var deltaX = (toX - fromX);
        var deltaY = (toY - fromY);

        if (deltaX == 0 && deltaY == 0)
        {
            // A == B
            return true;
        }

        // The table is needed here even if no search has run yet.
        EnsureDistanceMap(Mathf.Max(width, height));
        var f = GetDist(toX - fromX, toY - fromY);
        var capsuleRadiusSqr = capsuleRadius * capsuleRadius;

        // cylindar calcs may be convoluted, just do sphere test on start and end points
        var AP = new Vector2((pos.x - fromX), (pos.y - fromY));
        if (AP.x * AP.x + AP.y * AP.y < capsuleRadiusSqr)
        {
            // pos inside A sphere collider
            return true;
        }
        var BP = new Vector2((pos.x - toX), (pos.y - toY));
        if (BP.x * BP.x + BP.y * BP.y < capsuleRadiusSqr)
        {
            // pos inside B sphere collider
            return true;
        }

        // next test cylinder middle
        var APdotAB = deltaX * AP.x + deltaY * AP.y;
        var lengthSqr = deltaX * deltaX + deltaY * deltaY;
        // A projection within [0, length²) puts the closest point strictly inside the segment.
        if (APdotAB >= 0f && APdotAB < lengthSqr)
        {
            // in middle of cylinder (not just tested spheres)
            var AP_X_AB = deltaY * AP.x - deltaX * AP.y;
            // The cross product's magnitude equals distance times length, so it is compared with
            // radius × f. For the segment (0,0)–(3,0) and pos (1,1), it is −3, which passes only
            // when the radius is above 1.
            if (Mathf.Abs(AP_X_AB) < capsuleRadius * f)
            {
                return true;
            }
        }

        return false;
    }
}

/// <summary>
/// Supplies the per-search rules: the goal range, tile and step costs, and optional early
/// acceptance of a tile.
/// </summary>
public abstract class SAPathFinderControls<TileDataType>
{
    // tile costs
    public float GoalRange;
    /// <summary>
    /// Returning float.MaxValue makes a tile impassable.
    /// </summary>
    public abstract float GetTileCost(TileDataType tile);
    public abstract float GetPassingCost(TileDataType from, TileDataType to);

    protected SAPathFinderControls()
    {
    }

    /// <summary>
    /// The default returns false, so a search ends only within goal range of the target.
    /// </summary>
    public virtual bool AcceptEnRouteTile(TileDataType tile)
    {
        return false;
    }
}
