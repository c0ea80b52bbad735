-- QUAROVIA database schema (MariaDB, utf8mb4).
-- Load into an existing database:  mysql quarovia < sql/schema.sql
-- Re-runnable: every table is created only if missing, and the seed rows are
-- inserted only into empty tables. The database itself is not created here.
--
-- Column order matters: several grids are bound to SELECT * and read their
-- cells by index. Date columns compared by day are DATE. Ids are signed INT
-- (the code unboxes them as int). Quantities are INT (their text goes into SQL
-- and must not carry a decimal comma or a scale).

SET NAMES utf8mb4;

-- Orders (one row per order line). Grid indexes: 0 ID, 1 ref_commande,
-- 2 date_commande, 3 id_client, 4 commande_items, 5 quantite_livrable,
-- 6 quantite_commandee, 7 quantite_reservee, 8 statut, 9 commentaire,
-- 10 suivi, 11 notes. Same DDL as in GsmLib LibGSM.CreateTable.
CREATE TABLE IF NOT EXISTS t_commandes_aurelia (
  ID INT NOT NULL AUTO_INCREMENT,
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  date_commande DATETIME NULL,
  id_client INT NOT NULL DEFAULT 0,
  commande_items VARCHAR(100) NOT NULL DEFAULT '',
  quantite_livrable INT NOT NULL DEFAULT 0,
  quantite_commandee INT NOT NULL DEFAULT 0,
  quantite_reservee INT NOT NULL DEFAULT 0,
  statut VARCHAR(255) NOT NULL DEFAULT '',
  commentaire VARCHAR(255) NOT NULL DEFAULT '',
  suivi VARCHAR(255) NOT NULL DEFAULT '',
  notes TEXT NULL,
  PRIMARY KEY (ID),
  KEY ix_ref_commande (ref_commande),
  KEY ix_commande_items (commande_items)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Raw copy of imported orders (only ever cleaned by ref_commande). Same DDL as
-- in GsmLib LibGSM.CreateTable.
CREATE TABLE IF NOT EXISTS t_commandes_aurelia_raw (
  ID INT NOT NULL AUTO_INCREMENT,
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  date_commande DATETIME NULL,
  id_client INT NOT NULL DEFAULT 0,
  commande_items VARCHAR(100) NOT NULL DEFAULT '',
  quantite_livrable INT NOT NULL DEFAULT 0,
  quantite_commandee INT NOT NULL DEFAULT 0,
  quantite_reservee INT NOT NULL DEFAULT 0,
  statut VARCHAR(255) NOT NULL DEFAULT '',
  commentaire VARCHAR(255) NOT NULL DEFAULT '',
  suivi VARCHAR(255) NOT NULL DEFAULT '',
  notes TEXT NULL,
  PRIMARY KEY (ID),
  KEY ix_ref_commande (ref_commande)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Archived orders: same layout as t_commandes_aurelia; rows keep their ID.
CREATE TABLE IF NOT EXISTS t_archive LIKE t_commandes_aurelia;

-- Status history of the orders.
CREATE TABLE IF NOT EXISTS t_historique (
  ID INT NOT NULL AUTO_INCREMENT,
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  content VARCHAR(255) NOT NULL DEFAULT '',
  id_cmd INT NOT NULL DEFAULT 0,
  dates DATETIME NULL,
  PRIMARY KEY (ID),
  KEY ix_ref_commande (ref_commande)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Customers (GsmLib CContactGSM).
CREATE TABLE IF NOT EXISTS t_clients (
  ID INT NOT NULL AUTO_INCREMENT,
  Nom VARCHAR(255) NOT NULL DEFAULT '',
  Prenom VARCHAR(255) NOT NULL DEFAULT '',
  Mail VARCHAR(255) NOT NULL DEFAULT '',
  Tel1 VARCHAR(30) NOT NULL DEFAULT '',
  Tel2 VARCHAR(30) NOT NULL DEFAULT '',
  Adresse VARCHAR(255) NOT NULL DEFAULT '',
  Ville VARCHAR(255) NOT NULL DEFAULT '',
  Code VARCHAR(20) NOT NULL DEFAULT '',
  Sigle VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_mail (Mail)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Products and stock (GsmLib CProduct: Ref[0] = Ref2, Ref[1] = Ref3, Ref[2] = Ref4).
CREATE TABLE IF NOT EXISTS t_produits (
  ID INT NOT NULL AUTO_INCREMENT,
  Reference VARCHAR(100) NOT NULL DEFAULT '',
  Ref2 VARCHAR(100) NOT NULL DEFAULT '',
  Ref3 VARCHAR(100) NOT NULL DEFAULT '',
  Ref4 VARCHAR(100) NOT NULL DEFAULT '',
  Quantite INT NOT NULL DEFAULT 0,
  Fournisseur VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_reference (Reference),
  KEY ix_ref2 (Ref2),
  KEY ix_ref4 (Ref4)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Supplier deliveries. Grid indexes: 0 ID, 1 Dates, 2 code, 3 designation,
-- 4 quantite, 5 fournisseur, 6 quantiteInitiale.
CREATE TABLE IF NOT EXISTS t_recep_supplier (
  ID INT NOT NULL AUTO_INCREMENT,
  Dates DATE NULL,
  code VARCHAR(100) NOT NULL DEFAULT '',
  designation VARCHAR(255) NOT NULL DEFAULT '',
  quantite INT NOT NULL DEFAULT 0,
  fournisseur VARCHAR(50) NOT NULL DEFAULT '',
  quantiteInitiale INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID),
  KEY ix_dates (Dates),
  KEY ix_code (code)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Names of the supplier files already imported.
CREATE TABLE IF NOT EXISTS t_import (
  ID INT NOT NULL AUTO_INCREMENT,
  file VARCHAR(255) NOT NULL,
  PRIMARY KEY (ID),
  UNIQUE KEY ux_file (file)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Labels printed per carrier. Grid indexes: 0 ID, 1 dates, 2 trackingNumber,
-- 3 transporteur, 4 ref_commande.
CREATE TABLE IF NOT EXISTS t_bordereau (
  ID INT NOT NULL AUTO_INCREMENT,
  dates DATE NULL,
  trackingNumber VARCHAR(100) NOT NULL DEFAULT '',
  transporteur VARCHAR(50) NOT NULL DEFAULT '',
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_dates (dates),
  KEY ix_ref_commande (ref_commande)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Next pickup date per carrier: one row per carrier must exist.
CREATE TABLE IF NOT EXISTS t_bordereau_feg (
  ID INT NOT NULL AUTO_INCREMENT,
  transporteur VARCHAR(50) NOT NULL,
  dateEnlevement DATE NOT NULL,
  PRIMARY KEY (ID),
  UNIQUE KEY ux_transporteur (transporteur)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT INTO t_bordereau_feg (transporteur, dateEnlevement)
SELECT c.transporteur, CURDATE()
FROM (SELECT 'DPD' AS transporteur
      UNION ALL SELECT 'COLISSIMO'
      UNION ALL SELECT 'FRANCE_EXPRESS'
      UNION ALL SELECT 'GEODIS') AS c
WHERE NOT EXISTS (SELECT 1 FROM t_bordereau_feg);

-- Parcels sent per day and carrier.
CREATE TABLE IF NOT EXISTS t_expediteur (
  ID INT NOT NULL AUTO_INCREMENT,
  dates DATE NULL,
  nbr INT NOT NULL DEFAULT 0,
  transporteur VARCHAR(50) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_dates (dates)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Customer reviews left on the web site. Grid indexes: 0 ID, 1 type,
-- 2 remarque, 3 ref_commande, 4 dates, 5 statut.
CREATE TABLE IF NOT EXISTS t_avis_site (
  ID INT NOT NULL AUTO_INCREMENT,
  type VARCHAR(20) NOT NULL DEFAULT '',
  remarque TEXT NULL,
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  dates DATETIME NULL,
  statut TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID),
  KEY ix_ref_commande (ref_commande)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Counter of visits to the order-tracking page: a single row.
CREATE TABLE IF NOT EXISTS t_visite_suivi_cmd (
  ID INT NOT NULL AUTO_INCREMENT,
  nbr INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

INSERT INTO t_visite_suivi_cmd (nbr)
SELECT 0 FROM DUAL
WHERE NOT EXISTS (SELECT 1 FROM t_visite_suivi_cmd);

-- After-sales calls.
CREATE TABLE IF NOT EXISTS t_sav (
  ID INT NOT NULL AUTO_INCREMENT,
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  question VARCHAR(255) NOT NULL DEFAULT '',
  contenu TEXT NULL,
  dates DATETIME NULL,
  interlocuteur VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_ref_commande (ref_commande),
  KEY ix_dates (dates)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- After-sales questions and their choices (one row per question/choice pair).
CREATE TABLE IF NOT EXISTS t_choice_sav (
  ID INT NOT NULL AUTO_INCREMENT,
  question VARCHAR(255) NOT NULL DEFAULT '',
  choix VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_question (question)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- After-sales contacts.
CREATE TABLE IF NOT EXISTS t_interlocuteur_sav (
  ID INT NOT NULL AUTO_INCREMENT,
  interlocuteur VARCHAR(100) NOT NULL DEFAULT '',
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Leave requests: exactly these 6 columns in this order (read in groups of 6).
CREATE TABLE IF NOT EXISTS t_demandes (
  ID INT NOT NULL AUTO_INCREMENT,
  NOM VARCHAR(100) NOT NULL DEFAULT '',
  DESCRIPTION TEXT NULL,
  DEBUT DATETIME NULL,
  FIN DATETIME NULL,
  STATUT INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Employees.
CREATE TABLE IF NOT EXISTS t_salaries (
  ID INT NOT NULL AUTO_INCREMENT,
  NOM VARCHAR(100) NOT NULL,
  PRIMARY KEY (ID),
  UNIQUE KEY ux_nom (NOM)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Picking lists.
CREATE TABLE IF NOT EXISTS t_picking_list (
  ID INT NOT NULL AUTO_INCREMENT,
  dates_load DATE NULL,
  ref_commande VARCHAR(255) NOT NULL DEFAULT '',
  commande_items VARCHAR(100) NOT NULL DEFAULT '',
  quantite INT NOT NULL DEFAULT 0,
  date_commande DATE NULL,
  statut INT NOT NULL DEFAULT 0,
  PRIMARY KEY (ID),
  KEY ix_ref_commande (ref_commande)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Product photos by shop reference.
CREATE TABLE IF NOT EXISTS t_shippingbo (
  ID INT NOT NULL AUTO_INCREMENT,
  refOxatis VARCHAR(255) NOT NULL DEFAULT '',
  imgUrl VARCHAR(1024) NOT NULL DEFAULT '',
  PRIMARY KEY (ID),
  KEY ix_refoxatis (refOxatis)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Articles sold (stats).
CREATE TABLE IF NOT EXISTS t_article_aurelia (
  ID INT NOT NULL AUTO_INCREMENT,
  Dates DATE NULL,
  Reference VARCHAR(100) NOT NULL DEFAULT '',
  Quantite INT NOT NULL DEFAULT 0,
  price DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID),
  KEY ix_dates (Dates)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Figures filled from outside (stats): turnover per day.
CREATE TABLE IF NOT EXISTS t_power_bi_1 (
  ID INT NOT NULL AUTO_INCREMENT,
  Dates DATE NULL,
  CA DECIMAL(12,2) NOT NULL DEFAULT 0,
  PRIMARY KEY (ID),
  KEY ix_dates (Dates)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Amount per customer mail and day.
CREATE TABLE IF NOT EXISTS t_power_bi_2 (
  ID INT NOT NULL AUTO_INCREMENT,
  client VARCHAR(255) NOT NULL DEFAULT '',
  montant DECIMAL(12,2) NOT NULL DEFAULT 0,
  dates DATE NULL,
  PRIMARY KEY (ID),
  KEY ix_client (client),
  KEY ix_dates (dates)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Amount per supplier, shop reference and day.
CREATE TABLE IF NOT EXISTS t_power_bi_3 (
  ID INT NOT NULL AUTO_INCREMENT,
  fournisseur VARCHAR(100) NOT NULL DEFAULT '',
  ref_oxatis VARCHAR(100) NOT NULL DEFAULT '',
  montant DECIMAL(12,2) NOT NULL DEFAULT 0,
  dates DATE NULL,
  PRIMARY KEY (ID),
  KEY ix_dates (dates)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
