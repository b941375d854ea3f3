/*
 * Presents a snapshot of a list as a list of pages. The source is copied once at construction, and
 * each get builds a fresh copy of the requested slice. size() counts pages rather than elements,
 * and GetPages collects every page into one new list.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace com.draravan.jopt.revision.algorithm.Savings {
	public sealed class PagedList : java.util.AbstractList {
		
		private java.util.List source;
		
		private int pageSize;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public java.util.List GetPages() {
			int count = this.size();
			java.util.ArrayList pages = new java.util.ArrayList();
			for (int i = 0; i < count; i++) {
				((java.util.List)pages).add((object)this.GetPage(i));
				
			}
			return pages;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static PagedList Create(java.util.List list, int size) {
			// Every list made here has pages of the given size.
			return new PagedList(list, size);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private PagedList(java.util.List list, int pageSize) {
			source = new java.util.ArrayList((java.util.Collection)list);
			this.pageSize = pageSize;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private java.util.List GetPage(int index) {
			int start;
			// Page i covers [i*pageSize, min(i*pageSize+pageSize, n)). With 7 elements and a page
			// size of 3, the pages are [0,3), [3,6) and [6,7), so the last page can be shorter.
			int end = java.lang.Math.min((start = (index * this.pageSize)) + this.pageSize, source.size());
			// Only an index whose start lies past the end is rejected here; a start equal to the
			// end yields an empty page.
			if (start > end) {
				string message = new java.lang.StringBuilder("Index ").append(index).append(" is out of the list range <0,").append(this.size() - 1).append(">").toString();
				throw new java.lang.IndexOutOfBoundsException(message);
			}
			java.util.ArrayList page = new java.util.ArrayList((java.util.Collection)source.subList(start, end));
			return page;
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override int size() {
			// Rounds up so that a partial final page is counted: 7 elements with a page size of 3
			// give 3 pages.
			return (int)java.lang.Math.ceil((double)source.size() / (double)this.pageSize);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public sealed override object @get(int i) {
			return this.GetPage(i);
		}
	}
}
