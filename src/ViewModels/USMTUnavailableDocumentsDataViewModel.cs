/*
 * Backs a window with two grids: unavailable documents filtered by inspectorate and date range,
 * and exclusion entries with their own inspectorate and date range. Changing Inspectorate calls
 * RefreshCollection for the first grid. Changing InspectorateExclude, or running the refresh, add
 * or edit commands, reloads the second grid through the DAO. Each reload replaces the grid's items
 * with CollectionHelper.Refresh and then asks the view to redraw that grid. The two toolbars share
 * one colour-legend group command, and the add, edit and view commands open the view's exclusion
 * form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using IS.DaldeNia.Platform.Core.Data;
using IS.DaldeNia.Platform.Core.Data.Enum;
using IS.DaldeNia.Platform.DAL.Common;
using IS.DaldeNia.UI.Common.ViewModels;
using IS.DaldeNia.UI.Common.ViewModels.Controls;
using IS.DaldeNia.UI.Operation.Views;
using System.Drawing;

namespace IS.DaldeNia.UI.Operation.ViewModels
{
  /// <summary>
  /// Модель данных представления приостановления
  /// </summary>
  public class USMTUnavailableDocumentsDataViewModel
    : AbstractDataViewModel<USMTUnavailableDocumentsView, Platform.Core.Data.USMTUnavailableDocuments, USMTUnavailableDocumentsViewDAO, IUSMTRegisterInformationDataView<Platform.Core.Data.USMTUnavailableDocuments>>
  {
    #region Закрытые поля

    /// <summary>
    /// Null means no inspectorate filter: the setters store null for a null value or for one whose
    /// Code is 0, and the refresh methods then pass a null id.
    /// </summary>
    private Inspectorate _inspectorate;
    private Inspectorate _inspectorateExclude;
    /// <summary>
    /// Null until set; the date getters then return a default computed on each read, so the
    /// defaults move with the clock.
    /// </summary>
    private DateTime? _startDate;
    private DateTime? _endDate;
    private DateTime? _startDateExclude;
    private DateTime? _endDateExclude;

    #endregion

    #region Конструктор

    /// <summary>
    /// Конструктор
    /// </summary>
    public USMTUnavailableDocumentsDataViewModel(IUSMTRegisterInformationDataView<Platform.Core.Data.USMTUnavailableDocuments> view)
      : base(view)
    {
      // Создаем команду для выпадающих кнопок
      ColorGroupCommand = new MyGroupCommand
      {
        Caption = "",
        LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
        SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons32/palette_32.png"),
      };

      // Order matters here: Inspectorates must be loaded before the two lookups below, and
      // ColorGroupCommand must exist before the exclusion toolbar is built.
      Inspectorates = GetDAO<InspectorateDAO>().GetAllWithoutZeroInspectorate().ToList();
      // SingleOrDefault yields null when no inspectorate matches Current.Inspectorate_Id and
      // throws if several do; assigning through the setter also triggers a refresh of the main
      // grid.
      Inspectorate = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
      InspectorateExclude = Inspectorates.Where(x => x.Id == Current.Inspectorate_Id).SingleOrDefault();
      // The exclusion collection starts empty; it is filled only when RefresExclude, an add or
      // edit, or a later change of InspectorateExclude reloads it.
      USMTExcludeUnavailableDocumentsDataCollection = new RangeListCollectionView(new List<USMTExcludeDateFromTheRegistryView>());
      BarUSMTExclude = new ObservableCollection<BarModel>();
      // BarUSMTExclude has to exist first, since CreateToolBarUSMTExclude clears and fills it.
      CreateToolBarUSMTExclude();
      RefreshCollection();
    }

    #endregion

    #region Свойства, команды и методы

    /// <summary>
    /// One group instance is placed on both toolbars; each toolbar builder clears and refills its
    /// child list, so it holds a single legend entry however often the toolbars are rebuilt.
    /// </summary>
    private MyGroupCommand ColorGroupCommand;

    /// <summary>
    /// Список инспекторов
    /// </summary>
    public List<Inspectorate> Inspectorates { get; set; }

    /// <summary>
    /// Инспектор
    /// </summary>
    public Inspectorate Inspectorate
    {
      get { return _inspectorate; }
      set
      {
        // Reference comparison: assigning the same object again neither reloads nor raises
        // PropertyChanged, while a different instance with the same data does both.
        if (!ReferenceEquals(_inspectorate, value))
        {
          // Example: choosing the entry whose Code is 0 stores null, so the getter then returns
          // null rather than that entry.
          _inspectorate = value == null || value.Code == 0 ? null : value;//, значит не проинициализирован читай все
          RefreshCollection();
          OnPropertyChanged(() => Inspectorate);
        }
      }
    }

    /// <summary>
    /// Инспектор
    /// </summary>
    public Inspectorate InspectorateExclude
    {
      get { return _inspectorateExclude; }
      set
      {
        if (!ReferenceEquals(_inspectorateExclude, value))
        {
          // Stores null for code 0, just like Inspectorate, and reloads the exclusion list (not
          // while the constructor runs, before the list exists).
          _inspectorateExclude = value == null || value.Code == 0 ? null : value;//, значит не проинициализирован читай все
          if (USMTExcludeUnavailableDocumentsDataCollection != null) RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
          OnPropertyChanged(() => InspectorateExclude);
        }
      }
    }

    /// <summary>
    /// Дата начала отбора документов. По умолчанию первый день текущего года.
    /// </summary>
    public DateTime? StartDate
    {
      // When no date has been set, any read during year Y returns 1 January of Y at 00:00:00.000.
      get { return _startDate ?? new DateTime(DateTime.Now.Year, 01, 01, 00, 00, 00, 000); }
      // These setters raise no change notification and trigger no reload; a new date takes effect
      // at the next refresh, and assigning null restores the default.
      set { _startDate = value; }
    }

    /// <summary>
    /// Дата окончания отбора документов. По умолчанию текущая дата.
    /// </summary>
    public DateTime? EndDate
    {
      // The last constructor argument is milliseconds, so the default end is today at
      // 23:59:59.059.
      get { return _endDate ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59); }
      set { _endDate = value; }
    }

    /// <summary>
    /// Дата начала отбора исключений. По умолчанию первый день текущего года.
    /// </summary>
    public DateTime? StartDateExclude
    {
      get { return _startDateExclude ?? new DateTime(DateTime.Now.Year, 01, 01, 00, 00, 00, 000); }
      set { _startDateExclude = value; }
    }

    /// <summary>
    /// Дата окончания отбора исключений. По умолчанию текущая дата.
    /// </summary>
    public DateTime? EndDateExclude
    {
      get { return _endDateExclude ?? new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 23, 59, 59, 59); }
      set { _endDateExclude = value; }
    }

    /// <summary>
    /// Обновление данных
    /// </summary>
    protected override void RefreshCollection(USMTUnavailableDocumentsView item)
    {
      // The item argument is ignored; the whole collection is replaced using the current
      // inspectorate id (null when none) and the StartDate and EndDate getters, so unset dates use
      // their defaults.
      CollectionHelper.Refresh(DataCollection, Client.GetByDate(Inspectorate == null ? (long?)null : Inspectorate.Id, StartDate, EndDate));
      _view.UpdateGrid();
    }

    /// <summary>
    /// Обновление данных (USMTExcludeUnavailableDocumentsDataCollection)
    /// </summary>
    protected void RefreshUSMTExcludeUnavailableDocumentsDataCollection(USMTExcludeDateFromTheRegistryView item)
    {
      // Uses the exclusion filters rather than the main ones and passes 3L as the last argument,
      // as AddExclude and the parameterless overload also do, then asks the view to redraw the
      // exclusion grid.
      CollectionHelper.Refresh(USMTExcludeUnavailableDocumentsDataCollection, this.GetDAO<USMTExcludeDateFromTheRegistryViewDAO>().GetByDate(InspectorateExclude == null ? (long?)null : InspectorateExclude.Id, StartDateExclude, EndDateExclude, 3L));
      _view.UpdateExcludeGrid();
    }

    /// <summary>
    /// Обновление данных (USMTExcludeUnavailableDocumentsDataCollection)
    /// </summary>
    protected void RefreshUSMTExcludeUnavailableDocumentsDataCollection()
    {
      // Unlike the overload above, this one ignores the inspectorate and date filters and loads
      // the list through GetAll.
      CollectionHelper.Refresh(USMTExcludeUnavailableDocumentsDataCollection, this.GetDAO<USMTExcludeDateFromTheRegistryViewDAO>().GetAll(3L));
      _view.UpdateExcludeGrid();
    }

    /// <summary>
    /// Создание панели инструментов
    /// </summary>
    protected override void CreateToolBar()
    {
      Bars.Clear();

      Bars.Clear();

      var bar = new BarModel();
      {
        bar.Commands.Add(AddCommand);
        bar.Commands.Add(ShowCommand);

        ColorGroupCommand.Commands.Clear();

        ColorGroupCommand.Commands.Add(GreenColorCommand);

        bar.Commands.Add(RefreshCommand);

        bar.Commands.Add(ColorGroupCommand);
      }

      Bars.Add(bar);
    }

    #region биндинг тулбар второй таблицы

    /// <summary>
    /// Registered as a dependency property, so GetValue and SetValue store the toolbar collection
    /// on this object, and bindings to BarUSMTExclude are notified when it is replaced.
    /// </summary>
    public static readonly DependencyProperty BarUSMTExcludeProperty = DependencyProperty.Register("BarUSMTExclude", typeof(ObservableCollection<BarModel>), typeof(USMTUnavailableDocumentsDataViewModel), new PropertyMetadata(default(ObservableCollection<BarModel>)));

    public ObservableCollection<BarModel> BarUSMTExclude
    {
      get { return (ObservableCollection<BarModel>)GetValue(BarUSMTExcludeProperty); }
      set { SetValue(BarUSMTExcludeProperty, value); }
    }
    protected void CreateToolBarUSMTExclude()
    {
      BarUSMTExclude.Clear();

      var bar = new BarModel();
      {
        bar.Commands.Add(AddExcludeCommand);
        bar.Commands.Add(ShowExcludeCommand);
        ColorGroupCommand.Commands.Clear();

        ColorGroupCommand.Commands.Add(GreenColorCommand);

        bar.Commands.Add(RefresExcludeCommand);

        bar.Commands.Add(ColorGroupCommand);
      }

      BarUSMTExclude.Add(bar);
    }
    #endregion
    /// <summary>
    /// Действие по двойному щелчку в таблице исключений
    /// </summary>
    public void DataGridExcludeDoubleClick()
    {
      // A double click opens the entry read-only through ShowExclude and does nothing when no row
      // is selected.
      ShowExclude();
    }
    /// <summary>
    /// Выбранное из таблицы исключений приостановление
    /// </summary>
    public virtual USMTExcludeDateFromTheRegistryView SelectedUSMTExclude
    {
      get
      {
        // CurrentItem is the collection view's current position; null means nothing is selected.
        if (USMTExcludeUnavailableDocumentsDataCollection.CurrentItem != null)
        {
          var selected = USMTExcludeUnavailableDocumentsDataCollection.CurrentItem as USMTExcludeDateFromTheRegistryView;
          // A non-null item of another type fails this assertion, and the property then returns
          // null from the failed cast.
          Trace.Assert(selected != null, "Объект коллекции имеет неверный тип.");
          return selected;
        }
        return null;
      }
    }

    /// <summary>
    /// Команда добавления
    /// </summary>
    private MyCommand AddExcludeCommand
    {
      get
      {
        // Each read of these command properties builds a new MyCommand, so the rights check with
        // the code IN or UP runs when the toolbar is built, not when the command is clicked.
        return new MyCommand(AddExclude, UserHasRights<USMTExcludeDateFromTheRegistry>("IN"))
        {
          Caption = "Добавить",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/add2_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/add2_16.png")
        };
      }
    }
    /// <summary>
    /// Команда изменения
    /// </summary>
    private MyCommand EditExcludeCommand
    {
      get
      {
        return new MyCommand(EditExclude, UserHasRights<USMTExcludeDateFromTheRegistry>("UP"))
        {
          Caption = "Изменить",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/replace2_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/replace2_16.png")
        };
      }
    }
    /// <summary>
    /// Команда просмотра
    /// </summary>
    private MyCommand ShowExcludeCommand
    {
      get
      {
        // View and refresh pass true instead of a rights check, so every user can run them.
        return new MyCommand(ShowExclude, true)
        {
          Caption = "Просмотр",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/form_green_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/form_green_16.png")
        };
      }
    }
    /// <summary>
    /// Команда обновления
    /// </summary>
    public MyCommand RefresExcludeCommand
    {
      get
      {
        return new MyCommand(RefresExclude, true)
        {
          Caption = "Обновить",
          LargeGlyph = BarIconHelper.GetGlyph("/Images/Icons32/refresh_32.png"),
          SmallGlyph = BarIconHelper.GetGlyph("/Images/Icons16/refresh_16.png")
        };
      }
    }
    /// <summary>
    /// Действие по команде "Добавить"
    /// </summary>
    private void AddExclude()
    {
      // Create opens the form with no item and passes 3 in the last argument; a saved entry reloads the list.
      _view.EditExcludeForm.Execute(ExecuteType.Create, null, item => RefresExclude(), 3);
    }
    /// <summary>
    /// Действие по команде "Изменить"
    /// </summary>
    private void EditExclude()
    {
      if (SelectedUSMTExclude != null)
      {
        // The form gets the full entity loaded by Id from USMTExcludeDateFromTheRegistryDAO, not
        // the grid row, and no callback is passed.
        _view.EditExcludeForm.Execute(ExecuteType.Update, GetDAO<USMTExcludeDateFromTheRegistryDAO>().GetById(SelectedUSMTExclude.Id));
        // The list is reloaded right after Execute returns, whether or not anything was saved.
        RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
      }
    }
    /// <summary>
    /// Действие по команде "Просмотр"
    /// </summary>
    private void ShowExclude()
    {
      if (SelectedUSMTExclude != null)
      {
        // Read mode receives the grid row itself and no callback, so viewing never reloads the
        // list.
        _view.EditExcludeForm.Execute(ExecuteType.Read, SelectedUSMTExclude, null, null);
      }
    }
    /// <summary>
    /// Действие по команде "Обновить"
    /// </summary>
    private void RefresExclude()
    {
      // Delegates to the filtered overload, so the exclusion inspectorate and date filters apply.
      RefreshUSMTExcludeUnavailableDocumentsDataCollection(null);
    }

    /// <summary>
    /// SelectedUSMTExclude reads CurrentItem on this property without a null check, so it must be
    /// assigned before the selection is queried.
    /// </summary>
    public RangeListCollectionView USMTExcludeUnavailableDocumentsDataCollection { get; set; }
    #region Обозначения цветов

    /// <summary>
    /// Обозначение зелёного цвета: запись успешно обработана
    /// </summary>
    private MyParentCommand GreenColorCommand
    {
      get
      {
        // Each legend is a MyParentCommand of type Legend with a null second argument and a
        // colour; its caption says what a row in that colour means.
        return new MyParentCommand(MyParentCommandType.Legend, null, Color.LightGreen)
        {
          Caption = "- Запись успешно обработана",
        };
      }
    }
    /// <summary>
    /// Обозначение жёлтого цвета: запись отмечена на отправку
    /// </summary>
    private MyParentCommand YellowColorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Legend, null, Color.Yellow)
        {
          Caption = "- Запись отмечена на отправку",
        };
      }
    }
    /// <summary>
    /// Обозначение красного цвета: запись обработана с ошибками
    /// </summary>
    private MyParentCommand RedColorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Legend, null, Color.Red)
        {
          Caption = "- Запись обработана с ошибками",
        };
      }
    }
    /// <summary>
    /// Обозначение синего цвета: запись в обработке
    /// </summary>
    private MyParentCommand BlueColorCommand
    {
      get
      {
        return new MyParentCommand(MyParentCommandType.Legend, null, Color.LightBlue)
        {
          Caption = "- Запись в обработке",
        };
      }
    }
    #endregion
    #endregion
  }
}
