/*
 * Platform list view: SetView builds the view, and SetSource binds either an Item or an
 * ExamTestInstance as the source.
 */
using ZalnoFen.com.dorvanor.reader.models;

namespace ZalnoFen.com.dorvanor.reader.patformComponents
{
  public  interface IListView
    {
        void SetView();
        void SetSource(Item v);
        void SetSource(ExamTestInstance v);
    }
}
