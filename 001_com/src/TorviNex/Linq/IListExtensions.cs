using System.Collections.Generic;

namespace TorviNex.Linq
{
    /// <summary>
    /// List queries that take a struct functor instead of a delegate, so a search allocates
    /// nothing.
    /// </summary>
    public static class IListExtensions
    {
        public interface IFindFunctor<T>
        {
            bool CompareItem(T item);
        }

        public interface IForEachFunctor<T>
        {
            void ForEachElement(ref T item);
        }

        /// <summary>
        /// The first item the functor accepts, or default when none does.
        /// </summary>
        public static T Find<T, TFunctor>(this IList<T> list, TFunctor functor) where TFunctor : IFindFunctor<T>
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (functor.CompareItem(list[i]))
                    {
                        return list[i];
                    }
                }
            }
            return default(T);
        }

        public static bool Exists<T, TFunctor>(this IList<T> list, TFunctor functor) where TFunctor : IFindFunctor<T>
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (functor.CompareItem(list[i]))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Calls the functor on each item in order; an item it replaces is stored back.
        /// </summary>
        public static void ForEach<T, TFunctor>(this IList<T> list, TFunctor functor) where TFunctor : IForEachFunctor<T>
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    T item = list[i];
                    functor.ForEachElement(ref item);
                    list[i] = item;
                }
            }
        }

        /// <summary>
        /// Keeps only the items the functor accepts, in their order, in the list itself.
        /// </summary>
        public static void WhereMutate<T, TFunctor>(this List<T> list, TFunctor functor) where TFunctor : IFindFunctor<T>
        {
            int kept = 0;
            for (int i = 0; i < list.Count; i++)
            {
                if (functor.CompareItem(list[i]))
                {
                    list[kept++] = list[i];
                }
            }
            list.RemoveRange(kept, list.Count - kept);
        }
    }
}
