using UnityEngine;

namespace CinemaDirector
{
	//An interface indicating that an items properties can be optimized
	internal interface IOptimizable
    {
        /// <summary>
        /// Implementers must allow this flag to be both read and written.
        /// </summary>
        bool CanOptimize
        {
            get;
            set;
        }

        void Optimize();
    }
}
